/*
 * Lights the first numOn pips with onMat and turns the rest off, then writes numOn/total to the
 * optional label. For example, 2 and 3 give two lit pips and "2/3".
 */
using UnityEngine;

public class UnlockPips : MonoBehaviour {
    public Material offMat;
    public Material onMat;
    public TextMesh label;
    public GameObject[] pips;

    public void SetPips(int numOn, int total) {
        for (int i = 0; i < pips.Length; i++) {
            if (i < numOn) {
                pips[i].renderer.material = onMat;
            } else {
                pips[i].renderer.material = offMat;
            }
        }

        if (label) {
            label.text = string.Format("{0}/{1}", numOn, total);
        }
    }
}
