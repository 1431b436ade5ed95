/*
 * Attachment for a vehicle that raises or lowers a colter joint and, while open, leaves a ground
 * skid strip and plays particles at a fixed interval. It finds its car in parents and retries each
 * frame until found. ToggleClearer switches state, and Update counts down to UpdateSkidMark, which
 * adds a linked mark and shows particles only while the car moves forward. Goods triggers record
 * the current mission.
 */
using UnityEngine;

public class PlantationClearer : MonoBehaviour
{
    public RCCCarControllerV2 userCar;
    public PlantationMission currentMission;
    public Rigidbody targetRigidbody;

    /// <summary>
    /// Forward speed, in the clearer's local z, needed for particles.
    /// </summary>
    public float minSpeed = 0.2f;
    public float skidMarkInterval = 0.2f;
    /// <summary>
    /// Countdown to the next mark; UpdateSkidMark resets it to skidMarkInterval.
    /// </summary>
    public float skidMarkIntervalLeft = 0.2f;

    public Transform roadLeftPoint;
    public Transform roadRightPoint;
    public Transform roadCenterRoot;
    public Transform roadCenter;
    public float roadStrength = 0.9f;
    /// <summary>
    /// Index returned by the last mark so the next one links to it; -1 starts a new strip.
    /// </summary>
    public int lastSkidmark = -1;
    public int lastSkidMarkMinSpeedIndex = -1;
    public float detectDistance = 20;
    public float roadWidth = 3;
    public float roadforwardDistance = 1;
    public RCCSkidmarks roadSkidmarks;
    public RCCSkidmarks roadSkidmarksPrefab;
    public LayerMask groundLayer;

    public Transform particlesRoot;
    public ParticleSystem[] particles;

    public bool playParticlesFlag;

    /// <summary>
    /// x is the colter percent when closed and y when open.
    /// </summary>
    public Vector2 colterItemPercentState;
    public bool colterChangeStateWithTween = true;
    public string colterChangeStateSound;
    public JointItems.JointItem colterItem;
    public bool inOpen = true;

    [ContextMenu("GetParticles")]
    public void GetParticles()
    {
        particles = particlesRoot.gameObject.GetComponentsInChildren<ParticleSystem>();
    }

    // Awake is called on when script instance is being loaded.
    public void Awake()
    {
        ConfigureRoad();
    }

    [ContextMenu("ConfigureRoad")]
    public void ConfigureRoad()
    {
        // The center sits roadforwardDistance ahead of the root, and the side points sit half of
        // roadWidth to either side along the center's right.
        roadCenter.position = roadCenterRoot.position + roadCenterRoot.forward * roadforwardDistance;
        roadRightPoint.position = roadCenter.position + roadCenter.right * this.roadWidth / 2;
        roadLeftPoint.position = roadCenter.position - roadCenter.right * this.roadWidth / 2;
    }

    public void InitRoadSkidmark()
    {
        if (roadSkidmarks == null)
        {
            if (roadSkidmarksPrefab != null)
            {
                // Created once and detached to world space so that placed marks do not move with
                // the vehicle; the mark width matches the span between the side points.
                roadSkidmarks = Instantiate(roadSkidmarksPrefab);
                roadSkidmarks.transform.SetParent(null, false);
                roadSkidmarks.markWidth = Vector3.Distance(roadLeftPoint.position, roadRightPoint.position);
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        CheckUserCar();
    }

    private void CheckUserCar()
    {
        this.userCar = GetComponentInParent<RCCCarControllerV2>();
        if (userCar != null)
        {
            targetRigidbody = userCar.gameObject.GetComponent<Rigidbody>();
        }
        Debug.Log(userCar);
    }

    // Update is called once per frame
    void Update()
    {
        if (userCar == null)
        {
            CheckUserCar();
            if (userCar == null)
            {
                return;
            }
        }

        //产生痕迹时间

        if (inOpen)
        {
            if (roadSkidmarksPrefab != null)
            {
                // Opening sets the countdown to 0, so on the next frame it drops below zero and a
                // mark is added at once.
                if (skidMarkIntervalLeft >= 0)
                {
                    skidMarkIntervalLeft -= Time.deltaTime;
                    if (skidMarkIntervalLeft <= 0)
                    {
                        UpdateSkidMark();
                    }
                }
            }
        }
    }

    [ContextMenu("ToggleClearer")]
    public void ToggleClearer()
    {
        this.ToggleClearer(!inOpen);
    }

    /// <summary>
    /// Particles stop on every toggle. Closing adds one final mark to end the current strip and
    /// then clears the link, so the next opening starts a fresh strip.
    /// </summary>
    public void ToggleClearer(bool open)
    {
        inOpen = open;

        ToggleParticles(false);

        // colterChangeStateWithTween is passed as SetPercentValue's immediatelyFlag, so true snaps
        // the colter and false moves it over time.
        colterItem.SetPercentValue(open ? colterItemPercentState.y : colterItemPercentState.x,
            colterChangeStateWithTween);

        // An empty sound name plays nothing.
        if (colterChangeStateSound.Length > 0)
        {
            MasterAudio.PlaySound(colterChangeStateSound);
        }

        if (open)
        {
            skidMarkIntervalLeft = 0;
        }
        else
        {
            if (lastSkidmark != -1)
            {
                this.AddSkidMark();
            }

            lastSkidmark = -1;
        }
    }

    [ContextMenu("UpdateSkidMark")]
    public void UpdateSkidMark()
    {
        this.InitRoadSkidmark();
        AddSkidMark();

        // Particles run only while the car is controllable, the clearer is open, and the forward
        // speed in the clearer's local z is at least minSpeed.
        playParticlesFlag = IsInClearProcess();

        if (playParticlesFlag)
        {
            this.ToggleParticles(true);
        }
        else
        {
            this.ToggleParticles(false);
        }

        skidMarkIntervalLeft = skidMarkInterval;
    }

    private bool IsInClearProcess()
    {
        return userCar.canControl && inOpen && transform.InverseTransformVector(targetRigidbody.velocity).z >= minSpeed;
    }

    //创建痕迹的时候会产生关联的路径，不需要一次性的添加两条路径，第一条的末端即为第二条的头部
    private void AddSkidMark()
    {
        if (roadSkidmarks != null)
        {
            if (lastSkidMarkMinSpeedIndex != -1)
            {
                this.lastSkidmark = lastSkidMarkMinSpeedIndex;
                lastSkidMarkMinSpeedIndex = -1;
            }

            // The mark is placed at the ground under the left point and links to the previous
            // index; its width spans to the right point.
            this.lastSkidmark = roadSkidmarks.AddSkidMark(
                this.GetGroundPosition(
                    this.roadLeftPoint.position),
                Vector3.up,
                roadStrength,
                this.lastSkidmark);
        }
    }

    public void ToggleParticles(bool play)
    {
        for (int i = 0; i < particles.Length; i++)
        {
            // Only particles whose state differs are touched, so running systems are not
            // restarted.
            if (particles[i].isPlaying != play)
            {
                if (play)
                {
                    particles[i].Play();
                }
                else
                {
                    particles[i].Stop();
                }
            }
        }
    }

    private Vector3 GetGroundPosition(Vector3 targetPosition)
    {
        return SetGroundPosition.GetGroundPosition(targetPosition, this.detectDistance, this.groundLayer);
    }

    void OnTriggerEnter(Collider other)
    {
        // The Goods collider's parent carries the mission, and the lookup only runs when that
        // parent has changed.
        if (other.gameObject.tag.CompareTo("Goods") == 0)
        {
            if (currentMission == null || currentMission.gameObject != other.transform.parent.gameObject)
            {
                this.currentMission = other.transform.parent.GetComponent<PlantationMission>();
            }
        }
    }
}
