/*
 * Adds scaled frame time to a static total that GameController resets and reads, and shows it with
 * one decimal.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour

{
    public Text timerText;
    public static float timerCount = 0;



    private void Update()
    {
        timerText = GetComponent<Text>();
        timerCount += Time.deltaTime;
        timerText.text = timerCount.ToString("f1");

    }
}
