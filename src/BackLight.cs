/*
 * Fades a sprite light in or out each frame based on car input. The sprite starts fully
 * transparent. It brightens while Jump is held, or while there is vertical input and the steering
 * points toward this light's side: right when isRight, left otherwise. In every other case, or
 * when the car cannot be controlled, it fades out.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
public class BackLight : MonoBehaviour {

	public RCCCarControllerV2 targetCar;
	SpriteRenderer spriteRenderer;
	public bool isRight = false;
    public Color currentColor;
	// Use this for initialization
		void Start () 
		{
		if(targetCar == null)
		{
			targetCar = transform.root.GetComponent<RCCCarControllerV2>();
		}
		spriteRenderer = this.GetComponent<SpriteRenderer>();
        currentColor = spriteRenderer.color;
        currentColor.a = 0;
        spriteRenderer.color = currentColor;
		
	
		}

		// Update is called once per frame
		void Update () 
		{
		
		if(targetCar == null || targetCar.canControl)
		{
			if(CrossPlatformInputManager.GetButton("Jump"))
			{
				ToggleLight(true);
				return;
			}
			if(CrossPlatformInputManager.GetAxis("Vertical") != 0)
			{
				if(isRight)
				{
					if(CrossPlatformInputManager.GetAxis("Horizontal") > 0)
					{
						ToggleLight(true);
						return;
					}
				}
				else if(CrossPlatformInputManager.GetAxis("Horizontal") < 0)
					{
						ToggleLight(true);
						return;
					}
			}
		}
		
		ToggleLight(false);
		
		}
		
		void ToggleLight(bool lightFlag)
		{
            currentColor = spriteRenderer.color;
            if (lightFlag) {
                // Lerping by 5 × deltaTime closes that share of the remaining gap each frame,
                // giving an eased fade; at 60 fps, about 8% of the gap closes per frame.
                currentColor.a = Mathf.Lerp(currentColor.a, 1f, 5f * Time.deltaTime);
            }
            else {
                currentColor.a = Mathf.Lerp(currentColor.a, 0f, 5f * Time.deltaTime);
            }
			spriteRenderer.color = currentColor;

		}
}
