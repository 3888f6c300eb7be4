/*
 * Each frame clamps stamina to 0..maxStamina and sets the bar's right anchor to stamina /
 * maxStamina * barWidth, where barWidth is that anchor's value at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaminaManager : MonoBehaviour
{
	public float maxStamina = 2000;
	[Range(0, 2000)]
	public float stamina;
	public float staminaChangeValue;
	public float staminaRegenValue;

	public RectTransform uiBar;

	public float percentUnit;
	public float staminaPercentUnit;
	public float barWidth;

	void Start()
	{
		barWidth = uiBar.anchorMax.x;
	}

	void Update()
	{
		if(stamina > maxStamina)
			stamina = maxStamina;
		else if(stamina < 0)
			stamina = 0;

		// For example, 1000 of 2000 with barWidth 1 gives 1000 * 0.05 * 1 / 100 = 0.5, a
		// half-filled bar.
		float processedVal = ((stamina * (100 / maxStamina) * barWidth)/100);
		uiBar.anchorMax = new Vector2(processedVal, uiBar.anchorMax.y);
	}
}
