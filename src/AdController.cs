using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the game's ads through the ad SDK. Other scripts reach it through the static Instance.
/// </summary>
public class AdController : MonoBehaviour
{
    public static AdController Instance;

    private void Awake()
    {
        Instance = this;
    }

    public void hideBanner()
    {
        Advertisement.Banner.Hide();
    }
}
