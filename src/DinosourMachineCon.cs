/*
 * Runs a rideable dinosaur on top of VehicleMachineCtrl. The dinosaursControl.canContral flag
 * decides whether the dinosaur can be controlled, and that flag also gates the base camera switch.
 * Eating, hits, death, stun, poison and caging are shown through animator triggers, sounds and
 * material tints. Timed effects run through tween delayed calls. The stun and poison timers
 * compare dinosaursControl.contralChanges with a snapshot, so a control change made by other code
 * during the effect is not undone when the timer fires. nowState works as a lock so a running
 * attack reaction is not restarted.
 */
using UnityEngine;
using DG.Tweening;

public class DinosourMachineCon : VehicleMachineCtrl
{
    public DinosourSit sit;
    public DinosaursContral dinosaursControl;
    public DinosaurBag dinosaurBag;
    public WalkPoints walkPoints;
    public GameObject driver;
    public ParticleSystem ModeParticleSystem_Happy;
    public DinosaurGrowth dinosaurGrowth;
    /// <summary>
    /// Only Idle and Attack are used here. PlayHeat and PlayHeat2 set Attack, and their timers or
    /// SetToIdle return it to Idle.
    /// </summary>
    public DinosaurState nowState;
    /// <summary>
    /// These are the renderers whose material colour SetColor and ResoreColor change. Reading
    /// .material gives each renderer its own material instance, so the tint does not reach other
    /// objects that share the asset.
    /// </summary>
    public SkinnedMeshRenderer[] bodyMeshs;
    public GameObject cagePrefab;
    /// <summary>
    /// lightedColor tints the stun and poisiondColor tints the poison. ResoreColor fades every mesh
    /// back to nomalColor.
    /// </summary>
    public Color lightedColor = Color.black;
    public Color nomalColor = Color.white;
    public Color poisiondColor = Color.green;
    /// <summary>
    /// Only the y component is read: the height above the dinosaur at which the falling cage stops.
    /// </summary>
    public Vector3 cagePositionOffet = Vector3.zero;
    public Vector3 cageScale = Vector3.one;
    // Use this for initialization
    void Start()
    {
        Init();
    }
    public override void Init()
    {
        base.Init();
        // Requires VehicleUI to be a DinosaurUI. Otherwise the as-cast gives null and the next
        // line throws.
        DinosaurUI dinosaurUI = VehicleUI as DinosaurUI;
        dinosaurUI.cameraButton.onClick.AddListener(CameraNextChange);
        UserVehicles.GetSington().RegisterVehicle(this);
        UserVehicles.GetSington().ChangeVehicle(gameObject);
        // The happy particles stay hidden until PlayHappy turns them on.
        ModeParticleSystem_Happy.gameObject.SetActive(false);
    }
    public void Reset()
    {
    }
    public override void CameraNextChange()
    {
        // Camera switching is ignored while control is locked, for example during a stun or a
        // mission cutscene.
        if (CanControl())
        {
            base.CameraNextChange();
        }
    }

    public override bool CanControl()
    {
        // Control is read from dinosaursControl rather than from base state. Stuns and mission
        // nodes that write canContral directly therefore also block the camera button.
        return dinosaursControl.canContral;
    }
    public override void ChangeToCanControl(bool can)
    {
        base.ChangeToCanControl(can);
        // Keeps the base class and dinosaursControl in step.
        dinosaursControl.canContral = can;
        if (can)
        {
            // The footprint refresh is posted 0.3 s later, so observers see control already handed
            // back.
            DOVirtual.DelayedCall(0.3f, () =>
            {
                NotificationCenter.DefaultCenter.PostNotification(this, "FreshFootPrint");

            });
            dinosaurGrowth.FreshGrouth();
        }
    }
    public void SetSit(bool _SetSitActive=false)
    {
        sit.gameObject.SetActive(_SetSitActive);
        driver.gameObject.SetActive(_SetSitActive);
    }
    [ContextMenu("PlayHappy")]
    public void PlayHappy()
    {
        ModeParticleSystem_Happy.gameObject.SetActive(true);
        ModeParticleSystem_Happy.Play();
    }
    [ContextMenu("PlayEat")]
    public void PlayEat()
    {

        dinosaursControl.animator.SetTrigger("eat");
        MasterAudio.PlaySound("DinosaurScream");

    }
    [ContextMenu("PlayHeat")]
    public void PlayHeat()
    {
        // A hit that arrives while Attack is active is ignored until the 1.5 s timer resets the
        // state.
        if (nowState == DinosaurState.Attack)
        {
            return;
        }
        dinosaursControl.animator.SetTrigger("heat");
        MasterAudio.PlaySound("DinosaurScream");
        nowState = DinosaurState.Attack;
        DOVirtual.DelayedCall(1.5f, () =>
        {
            nowState = DinosaurState.Idle;
        });
    }

    [ContextMenu("PlayHeat")]
    public void PlayHeat2()
    {
        if (nowState == DinosaurState.Attack)
        {
            return;
        }
        // Uses the same lock as PlayHeat, but with the eat animation and a 1.3 s window.
        dinosaursControl.animator.SetTrigger("eat");
        MasterAudio.PlaySound("DinosaurScream");

        nowState = DinosaurState.Attack;

        DOVirtual.DelayedCall(1.3f, () =>
        {
            nowState = DinosaurState.Idle;
        });
    }

    [ContextMenu("SetDeath")]
    public void SetDeath()
    {
        dinosaursControl.animator.SetBool("death", true);
    }
    [ContextMenu("SetAlive")]
    public void SetAlive()
    {
        dinosaursControl.animator.SetBool("death", false);
    }
    public void SetNoSit()
    {
        sit.gameObject.SetActive(false);
        driver.SetActive(false);
    }
    public void SetToIdle()
    {
        Debug.Log("SetToIdle:" + gameObject.name);
        nowState = DinosaurState.Idle;
    }
    [ContextMenu("SetColor")]
    public void SetColor(Color _color)
    {
        for (int i = 0; i < bodyMeshs.Length; i++)
        {
            // The tint is applied at once through the shader's _Color property; ResoreColor
            // instead tweens the colour back.
            bodyMeshs[i].material.SetColor("_Color", _color);
        }
    }
    [ContextMenu("ResoreColor")]
    public void ResoreColor()
    {
        for (int i = 0; i < bodyMeshs.Length; i++)
        {
            // Each material fades back to nomalColor over 1 second.
            bodyMeshs[i].material.DOColor(nomalColor, 1);
        }
    }
    /// <summary>
    /// Stun keeps control locked for the whole _showTime, default 5 seconds, and zeroes velocity so
    /// the body stops at once. Control comes back only if nothing else (a mission step) has taken
    /// it since.
    /// </summary>
    public void ShowLighted(float _showTime=5)
    {
        SetColor(lightedColor);
        dinosaursControl.canContral = false;
        // Snapshot of the control-change counter. The timer compares the counter against this
        // value to decide whether to restore control.
        int changes = dinosaursControl.contralChanges;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        dinosaursControl.animator.SetTrigger("heat");
        DOVirtual.DelayedCall(_showTime, () =>
        {
            ResoreColor();
            if (dinosaursControl.contralChanges == changes)
                dinosaursControl.canContral = true;
          });
    }
    /// <summary>
    /// Poison tints for _showTime but only locks control for a fixed 2 seconds, so a _showTime
    /// under 2 leaves control locked after the colour fades. As for the stun, control comes back
    /// only if nothing else has taken it since.
    /// </summary>
    public void ShowPoisoned(float _showTime=5)
    {
        SetColor(poisiondColor);
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        dinosaursControl.animator.SetTrigger("heat");
        DOVirtual.DelayedCall(_showTime, () =>
        {
            ResoreColor();

        });
        dinosaursControl.canContral = false;
        int changes = dinosaursControl.contralChanges;
        // Example: with _showTime 5, control returns at 2 s and the green fades out from 5 s. With
        // _showTime 1, the fade starts at 1 s and control returns at 2 s.
        DOVirtual.DelayedCall(2, () =>
        {
            if (dinosaursControl.contralChanges == changes)
                dinosaursControl.canContral = true;

        });
        
    }
    /// <summary>
    /// Unlike stun and poison, caging never touches canContral. The only restraint is zeroing
    /// velocity once.
    /// </summary>
    public void ShowCaged(float _showTime=5)
    {
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        var fallTime = 0.5f;
        // The cage starts 100 units above the dinosaur and falls over fallTime (0.5 s) to the
        // dinosaur's y plus cagePositionOffet.y. Its x and z are the dinosaur's values at spawn.
        var spawnPosition = new Vector3(transform.position.x, transform.position.y+100, transform.position.z);
        var cage = Instantiate(cagePrefab, spawnPosition, transform.rotation);
        cage.transform.localScale = cageScale;
        // The landing height is read when the tween starts. If the dinosaur moves during the fall,
        // the cage still lands at the old height.
        cage.transform.DOMoveY(transform.position.y+cagePositionOffet.y, fallTime).OnComplete(() =>
        {
                        MasterAudio.PlaySound("CageDown");
            dinosaursControl.animator.SetTrigger("heat");
            // PlayHeat sets Attack for 1.5 s. If an attack is already running, its guard skips the
            // sound and the state change, but the trigger on the line above still fires.
            PlayHeat();
        });
        // This timer counts from spawn, not from landing. With the default 5 the cage rests on the
        // ground for about 4.5 s.
        DOVirtual.DelayedCall(_showTime, () =>
        {
            Destroy(cage);

        });
    }
}
