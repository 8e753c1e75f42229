/*
 * Controls the player animal in a level and tracks the hunt goal. Start counts the objects
 * carrying each of twelve animal tags once. Each frame, Update shows kills against those totals
 * and sets GraphicsControls.LevelClear when every count is met. While running it also moves the
 * object forward and drains EnergyBar, failing the level when the bar is nearly empty.
 * AttackButtonOnClick raycasts forward from each RayCastObject, damages tagged animals through
 * FloatingHealthBars and records a kill when health runs out. SpeedUp and SpeedDown set the static
 * flags that Update reads.
 */
using UnityEngine;
using UnityEngine.UI;
public class SimulationControls : MonoBehaviour {
    public Transform[] RayCastObject;
    private RaycastHit hit;
    public AnimationClip Attack ;
    public AnimationClip Run ;
	public Image EnergyBar;
    public static bool RunBol;
    /// <summary>
    /// Public static: set to 1 when an attack starts and back to 0 by HoldASec one second later.
    /// </summary>
    public static int flag;
    /// <summary>
    /// Forward distance moved per frame while running. Being static, it is shared by every
    /// instance.
    /// </summary>
    public static float speed = 0.3f;
    public static bool speedActive ;
    bool Once;
    /// <summary>
    /// Stays true until the failure call fires. Once it is false, running no longer moves the
    /// object and the failure call is not repeated.
    /// </summary>
    bool single;
    public GameObject Hunger;
    /// <summary>
    /// These tag arrays are filled once in Start, so animals tagged later are not counted.
    /// </summary>
    GameObject[] WolfCounter;
    GameObject[] StagCounter;
    GameObject[] FoxCounter;
    GameObject[] BoarCounter;
    GameObject[] BearCounter;
    GameObject[] GoatCounter;
    GameObject[] SheepCounter;
    GameObject[] PigCounter;
    GameObject[] ZebraCounter;
    GameObject[] RhinoCounter;
    GameObject[] LionCounter;
    GameObject[] ElephantCounter;
    /// <summary>
    /// Kill counts per species, incremented by AttackButtonOnClick.
    /// </summary>
    public int Wolf;
    public int Stag;
    public int Fox;
    public int Boar;
    public int Bear;
    public int Goat;
    public int Sheep;
    public int Pig;
    public int Zebra;
    public int Rhino;
    public int Lion;
    public int Elephant;

    public Text WolfText;
    public Text StagText;
    public Text FoxText;
    public Text BoarText;
    public Text BearText;
    public Text GoatText;
    public Text SheepText;
    public Text PigText;
    public Text ZebraText;
    public Text RhinoText;
    public Text LionText;
    public Text ElephantText;

    // Use this for initialization
    void Start () {
		RunBol = false;
        single = true;
        WolfCounter = GameObject.FindGameObjectsWithTag("Wolf");
        StagCounter = GameObject.FindGameObjectsWithTag("Stag");
        FoxCounter = GameObject.FindGameObjectsWithTag("Fox");
        BoarCounter = GameObject.FindGameObjectsWithTag("Boar");
        BearCounter = GameObject.FindGameObjectsWithTag("Bear");
        GoatCounter = GameObject.FindGameObjectsWithTag("Goat");
        SheepCounter = GameObject.FindGameObjectsWithTag("Sheep");
        PigCounter = GameObject.FindGameObjectsWithTag("Pig");
        ZebraCounter = GameObject.FindGameObjectsWithTag("Zebra");
        RhinoCounter = GameObject.FindGameObjectsWithTag("Rhino");
        LionCounter = GameObject.FindGameObjectsWithTag("Lion");
        ElephantCounter = GameObject.FindGameObjectsWithTag("Elephant");
    }
	
	// Update is called once per frame
	void Update () {
        // The hunger indicator shows at 30 percent energy or less.
        if(EnergyBar.fillAmount <= 0.3f)
        {
            Hunger.SetActive(true);
        }
        else if(EnergyBar.fillAmount > 0.3f)
        {
            Hunger.SetActive(false);
        }

        // Each label reads kills/total, for example 2/5.
        WolfText.text = Wolf + "/" + WolfCounter.Length;
        StagText.text = Stag + "/" + StagCounter.Length;
        FoxText.text = Fox + "/" + FoxCounter.Length;
        BoarText.text = Boar + "/" + BoarCounter.Length;
        BearText.text = Bear + "/" + BearCounter.Length;
        GoatText.text = Goat + "/" + GoatCounter.Length;
        SheepText.text = Sheep + "/" + SheepCounter.Length;
        PigText.text = Pig + "/" + PigCounter.Length;
        ZebraText.text = Zebra + "/" + ZebraCounter.Length;
        RhinoText.text = Rhino + "/" + RhinoCounter.Length;
        LionText.text = Lion + "/" + LionCounter.Length;
        ElephantText.text = Elephant + "/" + ElephantCounter.Length;

        // Every species must match. A species with no tagged objects and no kills counts as met,
        // so a level with only two wolves clears when Wolf reaches 2.
        if (WolfCounter.Length.Equals(Wolf))
        {
            if (StagCounter.Length.Equals(Stag))
            {
                if (FoxCounter.Length.Equals(Fox))
                {
                    if (BoarCounter.Length.Equals(Boar))
                    {
                        if (BearCounter.Length.Equals(Bear))
                        {
                            if (GoatCounter.Length.Equals(Goat))
                            {
                                if (SheepCounter.Length.Equals(Sheep))
                                {
                                    if (PigCounter.Length.Equals(Pig))
                                    {
                                        if (ZebraCounter.Length.Equals(Zebra))
                                        {
                                            if (RhinoCounter.Length.Equals(Rhino))
                                            {
                                                if (LionCounter.Length.Equals(Lion))
                                                {
                                                    if (ElephantCounter.Length.Equals(Elephant))
                                                    {
                                                        GraphicsControls.LevelClear = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        //Controls
        if (RunBol == true)
        {
		// The Run animation is replayed each frame while RunBol is set.
		GetComponent<Animation>().Play(Run.name);
		if(speedActive == true)
		{
			// The drain is per frame: at 60 frames per second, a full bar (1.0) falls below 0.01
			// after about 4950 frames, roughly 82 seconds. Movement is likewise per frame.
			EnergyBar.fillAmount -= 0.0002f;
			if(single == true){
			transform.Translate (Vector3.forward * speed);
			}
		}
		// single guards this so FailedOnClick runs only once.
		if (EnergyBar.fillAmount < 0.01f && single == true) {
				FindObjectOfType<GraphicsControls> ().FailedOnClick ();
				single = false;
		}
        }
        else if(RunBol == false && speedActive == false)
        {

        }
	}
	public void AttackButtonOnClick()
    {
        // Attacking stops running but leaves speedActive set.
        RunBol = false;
        flag = 1;
        GetComponent<Animation>().Play(Attack.name);
        // HoldASec returns flag to 0 after one second.
        Invoke("HoldASec",1);
            for(int i = 0; i<RayCastObject.Length; i++)
            {
                
                // No braces: the tag check below is the body of this if, so it runs only when this
                // ray hits something within 6 units along the object's forward direction. The
                // result goes into the shared hit field.
                if (Physics.Raycast(RayCastObject[i].transform.position, transform.TransformDirection(Vector3.forward), out hit, 6))
                

                if (hit.collider.tag == "Wolf" || hit.collider.tag == "Stag" || hit.collider.tag == "Fox" || hit.collider.tag == "Boar" || hit.collider.tag == "Bear" || hit.collider.tag == "Goat" || hit.collider.tag == "Sheep" || hit.collider.tag == "Pig" || hit.collider.tag == "Zebra" || hit.collider.tag == "Rhino" || hit.collider.tag == "Lion" || hit.collider.tag == "Elephant")
                {
                        // Each ray that hits an animal deals 5 damage, so several origins hitting
                        // the same animal damage it several times.
                        hit.collider.gameObject.GetComponent<FloatingHealthBars>().HitDamage(5);
                        // Below 0.01 fill the animal counts as killed: Dead(0) is called and its
                        // species count goes up.
                        if(hit.collider.gameObject.GetComponent<FloatingHealthBars>().HealthImage.fillAmount <0.01)
                    {
                       hit.collider.gameObject.GetComponent<DamageManager>().Dead(0);
                    if (hit.collider.tag == "Wolf" || hit.collider.tag == "Stag" || hit.collider.tag == "Fox" || hit.collider.tag == "Boar" || hit.collider.tag == "Bear" || hit.collider.tag == "Goat" || hit.collider.tag == "Sheep" || hit.collider.tag == "Pig" || hit.collider.tag == "Zebra" || hit.collider.tag == "Rhino" || hit.collider.tag == "Lion" || hit.collider.tag == "Elephant")
                    {
                        if (hit.collider.tag == "Wolf")
                        {
                            Wolf++;
                        }
                        else if (hit.collider.tag == "Stag")
                        {
                            Stag++;
                        }
                        else if (hit.collider.tag == "Fox")
                        {
                            Fox++;
                        }
                        else if (hit.collider.tag == "Boar")
                        {
                            Boar++;
                        }
                        else if (hit.collider.tag == "Bear")
                        {
                            Bear++;
                        }
                        else if (hit.collider.tag == "Goat")
                        {
                            Goat++;
                        }
                        else if (hit.collider.tag == "Sheep")
                        {
                            Sheep++;
                        }
                        else if (hit.collider.tag == "Pig")
                        {
                            Pig++;
                        }
                        else if (hit.collider.tag == "Zebra")
                        {
                            Zebra++;
                        }
                        else if (hit.collider.tag == "Rhino")
                        {
                            Rhino++;
                        }
                        else if (hit.collider.tag == "Lion")
                        {
                            Lion++;
                        }
                        else if (hit.collider.tag == "Elephant")
                        {
                            Elephant++;
                        }
                        else
                        {

                        }
                    }
                }
                }
            
    }
    }
	/// <summary>
	/// Invoked by name one second after an attack.
	/// </summary>
	public void HoldASec()
    {
        flag = 0;
    }

	/// <summary>
	/// Update moves the object only when both flags are set; SpeedDown clears both.
	/// </summary>
	public void SpeedUp()
	{
        speedActive = true;
		RunBol = true;
	}
	public void SpeedDown(){

        RunBol = false;
        speedActive = false;
	}
}
