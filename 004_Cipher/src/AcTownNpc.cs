/*
 * Spawns a town NPC from a shared asset-bundle prefab under this object. It loads the model named
 * in the inspector onto that instance, starts its default animation, and then turns it toward the
 * town view every frame.
 */
using UnityEngine;
using System.Collections;

public class AcTownNpc : MonoBehaviour
{
    [SerializeField]
    private string m_npcName;

    private GameObject m_goNpc;
    private AcNpcController m_npcController;
    private Animation m_animation;

    private string NPC_PREFAB_PATH = "Npc/tw_people";

    private IEnumerator Start()
    {
        GameObject prefabNpc = null;
        LcAssetBundleLoader.Instance.Load(NPC_PREFAB_PATH,
            (aObj) => { prefabNpc = aObj as GameObject; }, false);

        // Waits until the loader callback supplies a GameObject; if none ever arrives, the
        // coroutine keeps waiting.
        while (prefabNpc == null)
        {
            yield return null;
        }

        m_goNpc = Instantiate(prefabNpc) as GameObject;
        if (m_goNpc == null)
        {
            yield break;
        }

        Transform transNpc = m_goNpc.transform;
        transNpc.parent = transform;
        transNpc.localPosition = Vector3.zero;
        transNpc.localRotation = Quaternion.identity;
        transNpc.localScale = Vector3.one;

        m_npcController = m_goNpc.GetComponent<AcNpcController>();
        if(m_npcController != null)
        {
            m_npcController.LoadModel(m_npcName);
            m_npcController.StartAnimation(m_npcController.DEFAULT_TAKE);
            m_npcController.SetVisible(true);
        }
    }

    /// <summary>
    /// LateUpdate runs after every Update of the frame. Nothing happens until Start has found the
    /// controller.
    /// </summary>
    private void LateUpdate()
    {
        // ビューポートの回転をキャラに伝え、ビルボード処理
        if(m_npcController != null)
        {
            m_npcController.UpdateBillboardRot(Singleton<AcMapController>.Instance.TownBillboardRot);
        }
    }
}
