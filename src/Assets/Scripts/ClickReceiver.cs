using UnityEngine;

/**
 * A component that supports clicks (or drags).
 */
public class ClickReceiver : MonoBehaviour
{
    public ClickReceiver()
    {
    }

	/// <summary>
	/// Awake and the constructor do nothing, so the component holds no state.
	/// </summary>
	void Awake()
    {
	}

    /**
     * Called when a drag is started.
     */
    public void StartAction()
    {
    }

    /**
     * Called when a drag changes state.
     */
    public void UpdateAction()
    {
    }

    /**
     * Called when a drag ends.
     */
    public void EndAction()
    {
    }
}
