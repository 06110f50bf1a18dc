using UnityEngine;
using System.Collections;

public class SelectLevelScript : MonoBehaviour
{
	
	public Vector3 scale; // Carries our scaling factor
	
		// Store the width and height of the screen we designed the GUI with originally
	public float originalWidth = 1024f;
	public float originalHeight = 768f;
	public AudioClip btnaudio;
	public Material cloudysky;
	public Material redsky;
	public Texture[] levelno;
	public Transform camerapoint1;
	public Transform camerapoint2;
	public Transform camerapoint3;
	public Transform camerapoint4;
	public Transform camerapoint5;
	public GameObject idle1;
	private GameObject idledestroy1;
	public GameObject attackdragon1;
	public GameObject attackdragon2;
	private GameObject attackdestroy1;
	private GameObject attackdestroy2;
	public GameObject flyingdragon1;
	public GameObject flyingdragon2;
	private GameObject flyingdestroy1;
	private GameObject flyingdestroy2;
	public GameObject groundbug1;
	private GameObject grounddestroy1;
	private GameObject grounddestroy2;
	private GameObject grounddestroy3;
	public GameObject chaosdragon1;
	public GameObject chaosdragon2;
	private GameObject chaosdestroy1;
	private GameObject chaosdestroy2;
	private Transform myTransform;
	public Transform[] waypoints;
	public Texture selectlevel;
	public GUIStyle nextstyle;
	public GUIStyle backstyle;
	public GUIStyle startstyle;
	public GUIStyle menustyle;
	public GUIStyle lockedstyle;
	public GUIStyle unlockedstyle;
	public GUIStyle textstyle;
	public Texture bar;
	
	public ParticleSystem Spitfireground;
	public ParticleSystem Spitfire;
	public ParticleSystem Spitfireground1;
	public ParticleSystem Spitfire1;
	public int levels;
    
    // Use this for initialization
    void Start()
    {
		myTransform = transform;
		no = 1;
		levels =  PlayerPrefs.GetInt("LastLevel");
		if(levels == 0)
		{
			levels = 2;
		}
		
		if(no == 1)
		{
		idledestroy1 = (GameObject) Instantiate(idle1,waypoints[0].position,Quaternion.identity);
		}
		
    }
	
    void OnGUI()
    {
		
				// Set the scale value along the X and Y axes
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1.0f;
	
		// Save the current matrix, then change GUI.matrix before drawing our button
		Matrix4x4 savedMatrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		GUI.DrawTexture(new Rect(0,60,413,117),selectlevel );
		
		if(no == 1)
		{
			GUI.DrawTexture(new Rect(300,67,100,100),levelno[no - 1]);
		}
		if(no == 2)
		{
			GUI.DrawTexture(new Rect(300,67,100,100),levelno[no - 1]);
		}
		if(no == 3)
		{
			GUI.DrawTexture(new Rect(300,67,100,100),levelno[no - 1]);
		}
		if(no == 4)
		{
			GUI.DrawTexture(new Rect(300,67,100,100),levelno[no - 1]);
		}
		if(no == 5)
		{
			GUI.DrawTexture(new Rect(300,67,100,100),levelno[no - 1]);
		}
		if(no == 6)
		{
			GUI.DrawTexture(new Rect(300,67,100,100),levelno[no - 1]);
		}
		if(no == 7)
		{
			GUI.DrawTexture(new Rect(300,67,100,100),levelno[no - 1]);
		}
		if(no == 8)
		{
			GUI.DrawTexture(new Rect(300,67,100,100),levelno[no - 1]);
		}
		if(no == 9)
		{
			GUI.DrawTexture(new Rect(300,67,100,100),levelno[no - 1]);
		}
		if(no == 10)
		{
			GUI.DrawTexture(new Rect(300,67,100,100),levelno[no - 1]);
		}
		
		
		
		
		
		if(no < 10)
		{
		if (GUI.Button(new Rect(originalWidth - 150, originalHeight/2 - 150, 120,300), "", nextstyle))
		{	
				if(PlayerPrefs.GetInt("FX") == 1)
				{
					GetComponent<AudioSource>().PlayOneShot(btnaudio);
				}
			
				if(no < 10)
				{
					no = no + 1;
					
					if(no == 2)
					{
						RenderSettings.skybox = redsky;
						RenderSettings.fog = true;
						RenderSettings.fogColor = new Color(0.486f, 0.125f, 0.020f, 1.0f); 
						RenderSettings.ambientLight = new Color(0.545f, 0.357f, 0.286f, 1.0f);
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						myTransform.position = camerapoint5.position;
						myTransform.rotation = camerapoint5.rotation;
						Destroy(idledestroy1);
						flyingdestroy1 = (GameObject) Instantiate(flyingdragon1,waypoints[13].position,Quaternion.identity);
					}
					if(no == 3)
					{
						RenderSettings.skybox = cloudysky;
						RenderSettings.fog = false;
						RenderSettings.ambientLight = new Color(0.639f, 0.667f, 0.686f, 1.0f);
						myTransform.position = camerapoint1.position;
						myTransform.rotation = camerapoint1.rotation;
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						Destroy(flyingdestroy1);
						attackdestroy1 = (GameObject) Instantiate(attackdragon1,waypoints[1].position,Quaternion.identity);
					}
					if(no == 4)
					{
					RenderSettings.skybox = cloudysky;
					RenderSettings.fog = false;
					RenderSettings.ambientLight = new Color(0.639f, 0.667f, 0.686f, 1.0f);
					Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
					myTransform.position = camerapoint2.position;
					myTransform.rotation = Quaternion.Euler(camerapoint2.eulerAngles.x, 132, camerapoint2.eulerAngles.z);
					Destroy(attackdestroy1);
					flyingdestroy1 = (GameObject) Instantiate(flyingdragon1,waypoints[3].position,Quaternion.identity);
					grounddestroy1 = (GameObject) Instantiate(groundbug1,waypoints[5].position,waypoints[6].rotation);
					}
					if(no == 5)
					{
						RenderSettings.skybox = cloudysky;
						RenderSettings.fog = false;
						RenderSettings.ambientLight = new Color(0.639f, 0.667f, 0.686f, 1.0f);
						myTransform.position = camerapoint1.position;
						myTransform.rotation = camerapoint1.rotation;
						Destroy(flyingdestroy1);
						Destroy(grounddestroy1);
						attackdestroy1 = (GameObject) Instantiate(attackdragon1,waypoints[1].position,Quaternion.identity);
						attackdestroy2 = (GameObject) Instantiate(attackdragon2,waypoints[2].position,Quaternion.identity);
					}
					if(no == 6)
					{
						RenderSettings.skybox = redsky;
						RenderSettings.fog = true;
						RenderSettings.fogColor = new Color(0.486f, 0.125f, 0.020f, 1.0f); 
						RenderSettings.ambientLight = new Color(0.545f, 0.357f, 0.286f, 1.0f);
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						myTransform.position = camerapoint5.position;
						myTransform.rotation = camerapoint5.rotation;
						Destroy(attackdestroy1);
						Destroy(attackdestroy2);
						flyingdestroy1 = (GameObject) Instantiate(flyingdragon1,waypoints[13].position,Quaternion.identity);
						flyingdestroy2 = (GameObject) Instantiate(flyingdragon2,waypoints[14].position,Quaternion.identity);
					}
					if(no == 7)
					{
					RenderSettings.skybox = cloudysky;
					RenderSettings.fog = false;
					RenderSettings.ambientLight = new Color(0.639f, 0.667f, 0.686f, 1.0f);
					Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
					Destroy(flyingdestroy1);
					Destroy(flyingdestroy2);
					myTransform.position = camerapoint4.position;
					myTransform.rotation = camerapoint4.rotation;
					grounddestroy1 = (GameObject) Instantiate(groundbug1,waypoints[12].position,Quaternion.identity);
					grounddestroy2 = (GameObject) Instantiate(groundbug1,waypoints[6].position,waypoints[6].rotation);
					}
					if(no == 8)
					{
					RenderSettings.skybox = cloudysky;
					RenderSettings.fog = false;
					RenderSettings.ambientLight = new Color(0.639f, 0.667f, 0.686f, 1.0f);
					Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
					Destroy(grounddestroy1);
					Destroy(grounddestroy2);
					grounddestroy1 = (GameObject) Instantiate(groundbug1,waypoints[12].position,Quaternion.identity);
					grounddestroy2 = (GameObject) Instantiate(groundbug1,waypoints[6].position,waypoints[6].rotation);
					grounddestroy3 = (GameObject) Instantiate(groundbug1,waypoints[7].position,waypoints[7].rotation);
					}
					if(no == 9)
					{
						RenderSettings.skybox = cloudysky;
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						myTransform.position = camerapoint3.position;
						myTransform.rotation = camerapoint3.rotation;
						Destroy(grounddestroy1);
						Destroy(grounddestroy2);
						Destroy(grounddestroy3);
						chaosdestroy1 = (GameObject) Instantiate(chaosdragon1,waypoints[8].position,Quaternion.identity);
						
					}
					if(no == 10)
					{
						RenderSettings.skybox = cloudysky;
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						Destroy(chaosdestroy1);
						chaosdestroy1 = (GameObject) Instantiate(chaosdragon1,waypoints[8].position,Quaternion.identity);
						grounddestroy1 = (GameObject) Instantiate(groundbug1,waypoints[11].position,waypoints[11].rotation);
						grounddestroy2 = (GameObject) Instantiate(groundbug1,waypoints[10].position,waypoints[10].rotation);
					}
				}
		}
		
		}
		if(no > 1)
		{
		if (GUI.Button(new Rect(30, originalHeight/2 - 150, 120,300), "", backstyle))
		{	
				if(PlayerPrefs.GetInt("FX") == 1)
				{
					GetComponent<AudioSource>().PlayOneShot(btnaudio);
				}
				
				if(no > 1)
				{
					no = no - 1;
					
					if(no == 1)
					{
						RenderSettings.skybox = cloudysky;
						RenderSettings.fog = false;
						RenderSettings.ambientLight = new Color(0.639f, 0.667f, 0.686f, 1.0f);
						myTransform.position = camerapoint1.position;
						myTransform.rotation = camerapoint1.rotation;
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						Destroy(flyingdestroy1);
						idledestroy1 = (GameObject) Instantiate(idle1,waypoints[0].position,Quaternion.identity);
					}
					if(no == 2)
					{
						RenderSettings.skybox = redsky;
						RenderSettings.fog = true;
						RenderSettings.fogColor = new Color(0.486f, 0.125f, 0.020f, 1.0f); 
						RenderSettings.ambientLight = new Color(0.545f, 0.357f, 0.286f, 1.0f);
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						myTransform.position = camerapoint5.position;
						myTransform.rotation = camerapoint5.rotation;
						Destroy(attackdestroy1);
						flyingdestroy1 = (GameObject) Instantiate(flyingdragon1,waypoints[13].position,Quaternion.identity);
					}
					if(no == 3)
					{
						RenderSettings.skybox = cloudysky;
						RenderSettings.fog = false;
						RenderSettings.ambientLight = new Color(0.639f, 0.667f, 0.686f, 1.0f);
						myTransform.position = camerapoint1.position;
						myTransform.rotation = camerapoint1.rotation;
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						Destroy(flyingdestroy1);
						Destroy(grounddestroy1);
						attackdestroy1 = (GameObject) Instantiate(attackdragon1,waypoints[1].position,Quaternion.identity);
					}
					if(no == 4)
					{
					RenderSettings.skybox = cloudysky;
					RenderSettings.fog = false;
					RenderSettings.ambientLight = new Color(0.639f, 0.667f, 0.686f, 1.0f);
					Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
					myTransform.position = camerapoint2.position;
					myTransform.rotation = Quaternion.Euler(camerapoint2.eulerAngles.x, 132, camerapoint2.eulerAngles.z);
					Destroy(attackdestroy1);
					Destroy(attackdestroy2);
					flyingdestroy1 = (GameObject) Instantiate(flyingdragon1,waypoints[3].position,Quaternion.identity);
					grounddestroy1 = (GameObject) Instantiate(groundbug1,waypoints[5].position,waypoints[6].rotation);
					}
					if(no == 5)
					{
						RenderSettings.skybox = cloudysky;
						RenderSettings.fog = false;
						RenderSettings.ambientLight = new Color(0.639f, 0.667f, 0.686f, 1.0f);
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						myTransform.position = camerapoint1.position;
						myTransform.rotation = camerapoint1.rotation;
						Destroy(flyingdestroy1);
						Destroy(flyingdestroy2);
						attackdestroy1 = (GameObject) Instantiate(attackdragon1,waypoints[1].position,Quaternion.identity);
						attackdestroy2 = (GameObject) Instantiate(attackdragon2,waypoints[2].position,Quaternion.identity);
					}
					if(no == 6)
					{
						RenderSettings.skybox = redsky;
						RenderSettings.fog = true;
						RenderSettings.fogColor = new Color(0.486f, 0.125f, 0.020f, 1.0f); 
						RenderSettings.ambientLight = new Color(0.545f, 0.357f, 0.286f, 1.0f);
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						myTransform.position = camerapoint5.position;
						myTransform.rotation = camerapoint5.rotation;
						Destroy(grounddestroy1);
						Destroy(grounddestroy2);
						flyingdestroy1 = (GameObject) Instantiate(flyingdragon1,waypoints[13].position,Quaternion.identity);
						flyingdestroy2 = (GameObject) Instantiate(flyingdragon2,waypoints[14].position,Quaternion.identity);
					}
					if(no == 7)
					{
						RenderSettings.skybox = cloudysky;
						RenderSettings.fog = false;
						RenderSettings.ambientLight = new Color(0.639f, 0.667f, 0.686f, 1.0f);
						Destroy(grounddestroy1);
						Destroy(grounddestroy2);
						Destroy(grounddestroy3);
						grounddestroy1 = (GameObject) Instantiate(groundbug1,waypoints[12].position,Quaternion.identity);
						grounddestroy2 = (GameObject) Instantiate(groundbug1,waypoints[6].position,waypoints[6].rotation);
					}
					if(no == 8)
					{
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						myTransform.position = camerapoint4.position;
						myTransform.rotation = camerapoint4.rotation;
						Destroy(chaosdestroy1);
						grounddestroy1 = (GameObject) Instantiate(groundbug1,waypoints[12].position,Quaternion.identity);
						grounddestroy2 = (GameObject) Instantiate(groundbug1,waypoints[6].position,waypoints[6].rotation);
						grounddestroy3 = (GameObject) Instantiate(groundbug1,waypoints[7].position,waypoints[7].rotation);
					}
					if(no == 9)
					{
						Spitfireground1.Stop();
						Spitfire1.Stop();
						Spitfireground.Stop();
						Spitfire.Stop();
						Destroy(chaosdestroy1);
						Destroy(grounddestroy1);
						Destroy(grounddestroy2);
						chaosdestroy1 = (GameObject) Instantiate(chaosdragon1,waypoints[8].position,Quaternion.identity);
						
					}
				}
		}
		}
		GUI.DrawTexture(new Rect(originalWidth/2 - 360,originalHeight/2 + 105,720,120),bar );
		if(no == 1)
		{
		GUI.Label(new Rect(originalWidth/2 - 400,originalHeight/2 + 100,800,200),"用狙击枪猎杀一条巨龙.",textstyle);
		}
		else if(no == 2)
		{
		GUI.Label(new Rect(originalWidth/2 - 400,originalHeight/2 + 100,800,200),"用狙击枪猎杀一条巨龙.",textstyle);
		
		}
		else if(no == 3)
		{
		GUI.Label(new Rect(originalWidth/2 - 400,originalHeight/2 + 100,800,200),"狩猎两条行走的巨龙.",textstyle);
		}
		else if(no == 4)
		{
		GUI.Label(new Rect(originalWidth/2 - 400,originalHeight/2 + 100,800,200),"狩猎飞龙和龙虫.",textstyle);
		}
		else if(no == 5)
		{
		GUI.Label(new Rect(originalWidth/2 - 400,originalHeight/2 + 100,800,200),"用狙击枪狩猎两只战斗龙.",textstyle);
		}
		else if(no == 6)
		{
		GUI.Label(new Rect(originalWidth/2 - 400,originalHeight/2 + 100,800,200),"用狙击枪猎杀两条飞龙.",textstyle);
		}
		else if(no == 7)
		{
		GUI.Label(new Rect(originalWidth/2 - 400,originalHeight/2 + 100,800,200),"用狙击枪猎杀五只龙虫.",textstyle);
		}
		else if(no == 8)
		{
		GUI.Label(new Rect(originalWidth/2 - 400,originalHeight/2 + 100,800,200),"用狙击枪猎杀所有的龙虫.",textstyle);
		}
		else if(no == 9)
		{
		GUI.Label(new Rect(originalWidth/2 - 400,originalHeight/2 + 100,800,200),"用狙击枪猎杀金龙.",textstyle);
		}
		else if(no == 10)
		{
		GUI.Label(new Rect(originalWidth/2 - 400,originalHeight/2 + 100,820,200),"用狙击枪猎杀所有的霸王龙和龙虫.",textstyle);
		}
		
		if(levels-1 >= no)
		{
		if(GUI.Button(new Rect(originalWidth - 320, originalHeight - 130, 290,110), "", startstyle))
		{
			ADManager._instance.showInsert();
			if(PlayerPrefs.GetInt("FX") == 1)
			{
				StartCoroutine(waitforlevelsound());
			}
			else
			{
				#if UNITY_ANDROID
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
				Handheld.StartActivityIndicator ();
				#endif
				if(no == 1)
				{
				  Application.LoadLevel("Level1");
				}
				if(no == 2)
				{
				  Application.LoadLevel("Level2");
				}
				if(no == 3)
				{
				  Application.LoadLevel("Level3");
				}
				if(no == 4)
				{
				  Application.LoadLevel("Level4");
				}
				if(no == 5)
				{
				  Application.LoadLevel("Level5");
				}
				if(no == 6)
				{
				  Application.LoadLevel("Level6");
				}
				if(no == 7)
				{
				  Application.LoadLevel("Level7");
				}
				if(no == 8)
				{
				  Application.LoadLevel("Level8");
				}
				if(no == 9)
				{
				  Application.LoadLevel("Level9");
				}
				if(no == 10)
				{
				  Application.LoadLevel("Level10");
				}
				
			}
			
		}
		}
		else
		{
		  if(GUI.Button(new Rect(originalWidth - 320, originalHeight - 130, 290,110), "", lockedstyle))
		  {
			ADManager._instance.showVideo(
				delegate (){
				  if(no == 1)
				  {
					Application.LoadLevel("Level1");
				  }
				  if(no == 2)
				  {
					Application.LoadLevel("Level2");
				  }
				  if(no == 3)
				  {
					Application.LoadLevel("Level3");
				  }
				  if(no == 4)
				  {
					Application.LoadLevel("Level4");
				  }
				  if(no == 5)
				  {
					Application.LoadLevel("Level5");
				  }
				  if(no == 6)
				  {
					Application.LoadLevel("Level6");
				  }
				  if(no == 7)
				  {
					Application.LoadLevel("Level7");
				  }
				  if(no == 8)
				  {
					Application.LoadLevel("Level8");
				  }
				  if(no == 9)
				  {
					Application.LoadLevel("Level9");
				  }
				  if(no == 10)
				  {
					Application.LoadLevel("Level10");
				  }
				},
				null
				);
			
		  }
		}
		if(GUI.Button(new Rect(20,originalHeight - 130,150,100), "", menustyle))
		{
			
			ADManager._instance.showInsert();
			if(PlayerPrefs.GetInt("FX") == 1)
			{
				StartCoroutine(waitformenusound());
			}
			else
			{
				#if UNITY_ANDROID
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
				Handheld.StartActivityIndicator ();
				#endif
				Application.LoadLevel("Newmenu");
			}
		}
		
		// Restore the saved matrix
		GUI.matrix = savedMatrix;
		
		
		
	}
	IEnumerator waitformenusound()
	{
	  GetComponent<AudioSource>().PlayOneShot(btnaudio);
	yield return new WaitForSeconds(1.0f);
	#if UNITY_ANDROID
	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
	Handheld.StartActivityIndicator ();
	#endif
	Application.LoadLevel("Newmenu");
	}
	IEnumerator waitforlevelsound()
	{
	  int chosen = no;
	  GetComponent<AudioSource>().PlayOneShot(btnaudio);
	yield return new WaitForSeconds(1.0f);
	no = chosen;
	#if UNITY_ANDROID
	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
	Handheld.StartActivityIndicator ();
	#endif
	if(no == 1)
	{
	  Application.LoadLevel("Level1");
	}
	if(no == 2)
	{
	  Application.LoadLevel("Level2");
	}
	if(no == 3)
	{
	  Application.LoadLevel("Level3");
	}
	if(no == 4)
	{
	  Application.LoadLevel("Level4");
	}
	if(no == 5)
	{
	  Application.LoadLevel("Level5");
	}
	if(no == 6)
	{
	  Application.LoadLevel("Level6");
	}
	if(no == 7)
	{
	  Application.LoadLevel("Level7");
	}
	if(no == 8)
	{
	  Application.LoadLevel("Level8");
	}
	if(no == 9)
	{
	  Application.LoadLevel("Level9");
	}
	if(no == 10)
	{
	  Application.LoadLevel("Level10");
	}
	}
	public static int no = 1; 
	
}
