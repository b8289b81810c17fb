/*
 * Counts a level timer down from `time` seconds while shrinking the health bar's y scale to zero
 * over the same span; once it reaches zero, every frame shows Gameover and hides health.
 */
using UnityEngine;

public class TimeManage : MonoBehaviour
{
    public GameObject health;
    public GameObject Gameover;
    public float time = 100f;
    void Start()
    {
        iTween.ScaleTo(health,
        iTween.Hash("y", 0f, "easetype", iTween.EaseType.linear, "time", time));
        StartTimmer();
    }
    private void Update()
    {
        StartTimmer();
    }

    private void StartTimmer()
    {
        if (time > 0)
        {
            time -= Time.deltaTime;
        }
        if (time <= 0)
        {
            Gameover.SetActive(true);
            health.SetActive(false);

        }
    }
}
