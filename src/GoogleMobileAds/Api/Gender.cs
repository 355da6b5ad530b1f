/*
 * Gender choices, where Unknown is the enum's zero default value.
 */
namespace GoogleMobileAds.Api {
	public enum Gender {
		Unknown,
		Male,
		Female
	}
}
