using UnityEngine;

public class UpgradeManager2 : MonoBehaviour
{
    public void UpdateUpgradePanelStop()
    {
        // This stops only a coroutine this component started under that name.
        StopCoroutine("UpdateUpgradePanel");
    }
}
