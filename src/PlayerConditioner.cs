using UnityEngine;

/// <summary>
/// Sits on the Player. Keeps the collider the player walked into, so Action_Btn_F can act on it.
/// </summary>
public class PlayerConditioner : MonoBehaviour
{
    public Collider ColOye;

    void OnTriggerEnter(Collider other)
    {
        ColOye = other;
        GameManager.instance.ActionBtn.SetActive(true);
    }
}
