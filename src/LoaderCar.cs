/*
 * A mission step that, when started, spawns a random car prefab, places it at this node, and
 * completes at once. loaderCar must run before setCarposition, because the latter uses the car
 * field. loaderCar registers the car with CarParkGameRule.single and hides this marker and the
 * direction marker. setCarposition then passes the dinosaur load flag to both the car and the
 * rule.
 */
using UnityEngine;

public class LoaderCar : MissionNode{
    GameObject car;
    public GameObject dire;
    public bool isLoadDinosaur = true;
    // Use this for initialization
    void Awake() {
        
    }
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}

     override public void GetExData()
    {
        base.GetExData();
        RegisterValue<bool>(isLoadDinosaur, "isLoadDinosaur");
    }

    override public void MissionInit() {
        base.MissionInit();
    }
    override public void MissionStart() {
        base.MissionStart();
        loaderCar();
        setCarposition();
        MissionComplete();
    }
    override public void MissionComplete() {
        base.MissionComplete();
    }
    public void loaderCar() {
        // Int bounds exclude 7, so the prefab loaded is one of Bus/car1 to Bus/car6.
        int carNumber = UnityEngine.Random.Range(1,7);
        car = (GameObject)Instantiate(Resources.Load("Bus/car"+ carNumber));
        CarParkGameRule.single.userCar = car.GetComponent<RCCCarControllerV2>();
        this.GetComponent<MeshRenderer>().enabled = false;
        dire.GetComponent<MeshRenderer>().enabled = false;

    }
    public void setCarposition() {
        car.GetComponent<RCCCarControllerV2>().canControl = true;
        car.transform.position = this.transform.position;
        car.transform.rotation = this.transform.rotation;
        car.GetComponent<FreshCarColliders>().freshWheelColliders();
        car.GetComponent<DinosaurCarContral>().initCar(isLoadDinosaur);
        CarParkGameRule.single.initcar(isLoadDinosaur);
    }
}
