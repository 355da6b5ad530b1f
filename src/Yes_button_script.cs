/*
 * Yes button whose 2D collider is enabled only between Box_open_complete and Box_close, and is off
 * from Start. Releasing it plays the B clip and a sound. Touch_end_do_something quits the
 * application.
 */
using UnityEngine;

public class Yes_button_script : MonoBehaviour {

	bool isActive;
	// Use this for initialization
	void Start () {
		isActive = false;
		collider2D.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void Touch_Began () {		//ボタンを押されたときの処理
		
		animation.Stop();
		animation.PlayQueued("Yes_button_scale_ani_A");
		
	}
	
	void Touch_Stay () {
		
	}

	void Touch_Moved () {		//押した位置が変わったときの処理
		
	}

	void Touch_Cancel () {				//ボタンから触れた指が外れたときの処理
		transform.GetComponent<SpriteRenderer>().color=new Color32(230,230,230,255);						//ボタンの色変更
		// Cancel restores the resting scale, whose y is negative, along with the 230 grey tint.
		transform.localScale=new Vector3(1.882532f ,-1.137242f,1);
	}
	
	void Touch_End () {			//ボタンが押して話されたときの処理
		animation.Stop();
		animation.PlayQueued("Yes_button_scale_ani_B");
		audio.Play();
	}

	
	void Box_open_complete () {			//アニメーションが終了した後の処理
		isActive = true;
		collider2D.enabled = true;
	}

	void Box_close(){
		isActive = false;
		collider2D.enabled = false;
	}
	void Touch_end_do_something(){
		Application.Quit();
	}
}
