/*
 * Keeps three UI effect templates reachable through single, which Start sets. PlayParticle clones
 * a template, places and parents it, and plays it once.
 */
using UnityEngine;

public class UIParticlesManage : MonoBehaviour {

    public UiAnimation congratulationParticle;
    public UiAnimation starParticle;
    public UiAnimation vsParticle;

    public static UIParticlesManage single;
    

    // Use this for initialization
    void Start ()
    {
        single = this;
    }

    public void PlayParticle(Vector3 _position, UiAnimation _particle,Transform _parent = null)
    {
        GameObject copy = Instantiate(_particle.gameObject);
        copy.SetActive(true);
        copy.transform.position = _position;
        // Setting parent keeps the world position, so the clone stays at _position.
        copy.transform.parent = _parent;
        copy.GetComponent<UiAnimation>().PlayOnce(null, true);

    }





}
