/*
 * Seats a rider on the dinosaur by moving its biped IK object under the dinosaur's root at
 * sitPosition and swapping IK solvers. SetSitDown stores the rider's own solver in oldData and
 * gives it the sitting solver. SetStand puts the stored solver back and unparents the rider.
 * SetStand depends on what SetSitDown stored, so the two must be called in that order.
 */
using UnityEngine;
using RootMotion.FinalIK;
public class DinosourSit : MonoBehaviour
{
    public Transform sitPosition;
    public FullBodyBipedIK sitData_FullBodyBipedIK;
    public FullBodyBipedIK oldData_FullBodyBipedIK;
    public NPCPersonControl nPCPersonControl;
    void Start()
    {

    }
    public void SetSitDown(FullBodyBipedIK _fullBodyBipedIK)
    {
        // Parenting to the root keeps the rider moving with the dinosaur.
        _fullBodyBipedIK.transform.SetParent(this.transform.root);
        _fullBodyBipedIK.transform.position = sitPosition.position;
        _fullBodyBipedIK.transform.eulerAngles = sitPosition.eulerAngles;
        CopyIK(oldData_FullBodyBipedIK, _fullBodyBipedIK);
        CopyIK(_fullBodyBipedIK, sitData_FullBodyBipedIK);
        _fullBodyBipedIK.AutoDetectReferences();
        nPCPersonControl = _fullBodyBipedIK.GetComponent<NPCPersonControl>();

    }
    public void SetStand(FullBodyBipedIK _fullBodyBipedIK)
    {
        CopyIK(_fullBodyBipedIK, oldData_FullBodyBipedIK);
        _fullBodyBipedIK.AutoDetectReferences();
        _fullBodyBipedIK.transform.SetParent(null);
        nPCPersonControl = null;
    }
    public void CopyIK(FullBodyBipedIK _TargetIK, FullBodyBipedIK IkData)
    {
        _TargetIK.solver = IkData.solver;

    }
}
