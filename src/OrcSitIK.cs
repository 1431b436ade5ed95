/*
 * Pins an animator's feet, hands, elbows and knees to whichever target transforms are assigned, at
 * full IK weight, while isIKActive is set. It also points the look-at at lookTargetPosition, and
 * setIk turns this on in Start or from the context menu. Once a second it rolls for a random walk
 * sound through OrcSounds, and it can play a whistle on request.
 */
using UnityEngine;

/// <summary>
/// 这是我自己的ik.
/// </summary>
public class OrcSitIK : MonoBehaviour {

	public Animator animator;

	public Transform leftFoot;
	public Transform rightFoot;
	public Transform leftHand;
	public Transform rightHand;
	public Transform leftElbow;
	public Transform rightElbow;
	public Transform leftKnee;
	public Transform rightKnee;
	/// <summary>
	/// isHead and isBody are passed as the head and body look-at weights, so 0 leaves the head out
	/// of the look-at and 1 gives the body its full share.
	/// </summary>
	public int isHead = 0;

	public int isBody = 1;

	public Transform lookTargetPosition;

	public bool isIKActive;

	public OrcSounds orcSounds;

	public int soundNum;
	// Use this for initialization
	void Start ()
	{
		setIk();

		//随机播放音效
		InvokeRepeating("randomPlayWalkSounds",1f,1f);
	}

	// Update is called once per frame
	void Update () {

	}

	[ContextMenu("setIK")]
	public void setIk()
	{
		isIKActive = true;
	}

	public void playSoundForNPC()
	{
		orcSounds.playWhistle();
	}

	//随机产生走路音效
	public void randomPlayWalkSounds()
	{
		soundNum = Random.Range(0, 100);
		// Range(0,100) gives 0..99, and five of those values are multiples of 20, so about one
		// call in twenty plays a step.
		if (soundNum % 20 == 0)
		{
			orcSounds.playWalkSound();
		}
	}
	
	/// <summary>
	/// 随机产生看的位置
	/// </summary>
	public void randomLookAtPos()
	{

		float zPos = Random.Range(1, 20);
		
	}

	/// <summary>
	/// Unity calls this during the IK pass of an animator layer that has IK Pass enabled.
	/// </summary>
	void OnAnimatorIK()
	{
		if (isIKActive)
		{
			animator.SetLookAtWeight(1,isBody,isHead, 1, 1);

			animator.SetLookAtPosition(lookTargetPosition.position);



			if (animator)
			{

				// Feet get both position and rotation weight, while hands get position weight
				// only. Elbow and knee hints take position weight only, since hints have no
				// rotation.
				animator.SetIKPositionWeight(AvatarIKGoal.LeftFoot , 1);
				animator.SetIKRotationWeight(AvatarIKGoal.LeftFoot , 1);

				animator.SetIKPositionWeight(AvatarIKGoal.RightFoot, 1);
				animator.SetIKRotationWeight(AvatarIKGoal.RightFoot, 1);

				animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, 1);
				animator.SetIKPositionWeight(AvatarIKGoal.RightHand, 1);



				animator.SetIKHintPositionWeight(AvatarIKHint.LeftElbow, 1);
				animator.SetIKHintPositionWeight(AvatarIKHint.RightElbow, 1);

				animator.SetIKHintPositionWeight(AvatarIKHint.LeftKnee, 1);
				animator.SetIKHintPositionWeight(AvatarIKHint.RightKnee, 1);



				/* Left Foot */
				if (leftFoot)
				{
					animator.SetIKPosition(AvatarIKGoal.LeftFoot , leftFoot.position);
					animator.SetIKRotation(AvatarIKGoal.LeftFoot , leftFoot.rotation);
				}


				/* Right Foot */
				if (rightFoot)
				{
					animator.SetIKPosition(AvatarIKGoal.RightFoot, rightFoot.position);
					animator.SetIKRotation(AvatarIKGoal.RightFoot, rightFoot.rotation);
				}

				/* Left Hand */
				if (leftHand)
				{
					animator.SetIKPosition(AvatarIKGoal.LeftHand, leftHand.position);
					animator.SetIKRotation(AvatarIKGoal.LeftHand, leftHand.rotation);
				}


				/* Right Hand */
				if (rightHand)
				{
					animator.SetIKPosition(AvatarIKGoal.RightHand, rightHand.position);
					animator.SetIKRotation(AvatarIKGoal.RightHand, rightHand.rotation);
				}



				/* Left Elbow */
				if (leftElbow)
				{
					animator.SetIKHintPosition(AvatarIKHint.LeftElbow, leftElbow.position);
				}


				/* Right Elbow */
				if (rightElbow)
				{
					animator.SetIKHintPosition(AvatarIKHint.RightElbow, rightElbow.position);
				}



				/* Left Knee */
				if (leftKnee)
				{
					animator.SetIKHintPosition(AvatarIKHint.LeftKnee, leftKnee.position);
				}


				/* Right Knee */
				if (rightKnee)
				{
					animator.SetIKHintPosition(AvatarIKHint.RightKnee, rightKnee.position);
				}
			}
		}
	}
}
