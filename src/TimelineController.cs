using UnityEngine;

public enum Cutscene
{
    Start
}

/// <summary>
/// Sits beside GameManager. Play shows the timeline object of the chosen cutscene.
/// </summary>
public class TimelineController : MonoBehaviour
{
    public Cutscene Cutscene;
    public GameObject[] timelines;

    public void Play()
    {
        timelines[(int)Cutscene].SetActive(true);
    }
}
