/*
 * Drives a level-select screen: each frame it hides the objects l2 to l25 whose preceding level is
 * marked 1 in PlayerPrefs, and its public button handlers play a click, show the Loading object
 * and schedule a scene change. Level handlers store their number in the static levelNo and start
 * levelLoad, which waits four seconds before loading the Gameplay scene, while back loads MainMenu
 * after three seconds. Because levelNo is static it keeps its value across that scene load, and
 * Start sets it back to 0 whenever this screen begins. right and left switch which of two panels
 * is visible.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PracticeLevels : MonoBehaviour 
{
	public AudioClip click;
	/// <summary>
	/// Filled by name lookup in Start; every handler that plays the click reads its AudioSource, so
	/// the scene must contain an object named Click carrying one.
	/// </summary>
	private GameObject audioSource;

	public GameObject Loading;
	public GameObject Buttons;

	/// <summary>
	/// Hidden by Update once the previous level's key is 1; there is no l1, so level 1 is never
	/// hidden by this script.
	/// </summary>
	public GameObject l2,l3,l4,l5,l6,l7,l8,l9,l10,l11,l12,l13,l14,l15,l16,l17,l18,l19,l20,l21,l22,l23,l24,l25;


	public GameObject pnl1,pnl2;

	/// <summary>
	/// Chosen level number, 0 until a level button is pressed; being static, it outlives the scene
	/// change done by levelLoad.
	/// </summary>
	public static  int levelNo=0; 



	// Use this for initialization
	void Start () 
	{	
		// WaitForSeconds in levelLoad and Invoke in back both count scaled time, so a scale of 0
		// left over from another scene would stall them.
		Time.timeScale=1;
		audioSource=GameObject.Find ("Click");
		levelNo=0;
	}

	/// <summary>
	/// Polls PlayerPrefs every frame, so a key set while the screen is open takes effect on the
	/// next frame. The mapping is offset by one: lv3 equal to 1 hides l4, and lv24 hides l25. Only
	/// the value 1 counts; a missing key reads as 0 and leaves the object shown, and nothing here
	/// shows an object again.
	/// </summary>
	void Update()
	{

		if(PlayerPrefs.GetInt ("lv1")==1)
		{
			l2.SetActive(false);
		}

		if(PlayerPrefs.GetInt ("lv2")==1)
		{
			l3.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv3")==1)
		{
			l4.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv4")==1)
		{
			l5.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv5")==1)
		{
			l6.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv6")==1)
		{
			l7.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv7")==1)
		{
			l8.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv8")==1)
		{
			l9.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv9")==1)
		{
			l10.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv10")==1)
		{
			l11.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv11")==1)
		{
			l12.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv12")==1)
		{
			l13.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv13")==1)
		{
			l14.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv14")==1)
		{
			l15.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv15")==1)
		{
			l16.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv16")==1)
		{
			l17.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv17")==1)
		{
			l18.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv18")==1)
		{
			l19.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv19")==1)
		{
			l20.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv20")==1)
		{
			l21.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv21")==1)
		{
			l22.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv22")==1)
		{
			l23.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv23")==1)
		{
			l24.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("lv24")==1)
		{
			l25.SetActive(false);
		}
	}

	/// <summary>
	/// Same steps as level2 to level25. levelNo is written after StartCoroutine, and this order
	/// works because levelLoad first waits four seconds. Two presses start two coroutines, and the
	/// later press decides levelNo.
	/// </summary>
	public void level1()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=1;
		print(levelNo);
		
	}
	
	public void level2()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=2;
		print(levelNo);
	}
	
	public void level3()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=3;
		print(levelNo);
	}
	
	public void level4()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=4;
		print(levelNo);
	}
	
	public void level5()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		// Only level5, level7 and level9 also hide Buttons during the wait; the other level
		// handlers leave it visible.
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo=5;
		print(levelNo);
	}

	public void level6()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=6;
		print(levelNo);
	}
	
	public void level7()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo=7;
		print(levelNo);
	}
	
	public void level8()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=8;
		print(levelNo);
	}
	
	public void level9()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo=9;
		print(levelNo);
	}
	
	public void level10()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=10;
		print(levelNo);
	}
	
	public void level11()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=11;
		print(levelNo);
	}

	public void level12()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=12;
		print(levelNo);
	}
	
	public void level13()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=13;
		print(levelNo);
	}
	
	public void level14()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=14;
		print(levelNo);
	}
	
	public void level15()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=15;
		print(levelNo);
	}
	
	public void level16()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=16;
		print(levelNo);
	}
	
	public void level17()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=17;
		print(levelNo);
	}
	
	public void level18()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=18;
		print(levelNo);
	}
	
	public void level19()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=19;
		print(levelNo);
	}

	public void level20()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=20;
		print(levelNo);
	}
	
	public void level21()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=21;
		print(levelNo);
	}
	
	public void level22()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=22;
		print(levelNo);
	}
	
	public void level23()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=23;
		print(levelNo);
	}

	public void level24()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=24;
		print(levelNo);
	}

	public void level25()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		StartCoroutine("levelLoad");
		levelNo=25;
		print(levelNo);
	}
	/// <summary>
	/// Called by name through Invoke in back, so renaming it means changing that string as well.
	/// </summary>
	public void Load_Level()
	{
		Application.LoadLevel("MainMenu");
	}

	public void back()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Loading.SetActive(true);
		// The MainMenu load happens three seconds of scaled time later, with the Loading object
		// shown meanwhile.
		Invoke("Load_Level",3.0f);
		ADManager.Instance.BackPress();          // for playing back ad

	}

	/// <summary>
	/// Together with left, keeps exactly one of the two panels visible: right shows pnl2, left
	/// shows pnl1.
	/// </summary>
	public void right()
	{
		pnl1.SetActive(false);
		pnl2.SetActive(true);
	}

	public void left()
	{
		pnl1.SetActive(true);
		pnl2.SetActive(false);
	}
	/// <summary>
	/// Started by name from every level handler, so its name and that string must match; the
	/// four-second wait keeps Loading on screen before Gameplay replaces this scene.
	/// </summary>
	IEnumerator levelLoad()
	{
		
		yield return new WaitForSeconds(4.0f);
		Application.LoadLevel("Gameplay");	
	}

	/// <summary>
	/// Opens a fixed external address; unlike the other handlers it plays no click and changes no
	/// state.
	/// </summary>
	public void Download()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.obtador.impossible.car.track.stunt.drive");
	}
}
