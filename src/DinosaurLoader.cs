/*
 * A mission step that spawns the player's chosen dinosaur. On start it loads a prefab from
 * Resources under Bus/, named by the user data's nowcar, and places it at the marker transform. It
 * then registers the dinosaur with CarParkGameRule, points the follow camera at it and completes
 * itself. The marker's mesh is hidden at Start, and the marker is destroyed once it has been used.
 */
using UnityEngine;

/// <summary>
/// Dinosaur loader.
/// </summary>
public class DinosaurLoader : MissionNode {

    /// <summary>
    /// The position.
    /// </summary>
    public Transform position;

    GameObject dinosaur;


    void Start()
    {
        position.GetComponent<MeshRenderer>().enabled = false;
       
    }


    public override void MissionInit()
    {
        base.MissionInit();
    }

    public override void MissionStart()
    {
        base.MissionStart();

        dinosaur = (GameObject)Instantiate(Resources.Load("Bus/" + Main.Sington().GetUserData().nowcar));
        // The dinosaur is placed 0.5 units below the marker and takes the marker's rotation.
        dinosaur.transform.position=new Vector3( position.position.x,position.position.y-0.5f,position.position.z);
        dinosaur.transform.rotation = position.rotation;
        // After this the marker no longer exists, so position must not be read again.
        Destroy(position.gameObject);
       

        CarParkGameRule.single.dinosaur = dinosaur.GetComponent<DinosaursContral>();

        CarParkGameRule.single.dinosourMachineCon = dinosaur.GetComponent<DinosourMachineCon>();
        initCamera();
        MissionComplete();
    }

    /// <summary>
    /// Inits the camera.
    /// </summary>
    public void initCamera()
    {
        CarParkGameRule.single.followCamera.target = dinosaur.transform;
    }

    /// <summary>
    /// Opens the dinosaur contral.
    /// </summary>
    public void openDinosaurContral()
    {

    }

    /// <summary>
    /// Closes the dinosaur contral.
    /// </summary>
    public void closeDinosaurContral()
    {
        CarParkGameRule.single.uiCtrl.closeDinosaurContral();
    }

    public override void MissionComplete()
    {
        base.MissionComplete();
    }
}
