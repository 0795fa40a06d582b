/*
 * A dialog with a message and one or two buttons, filled from a DialogData. Each button runs its
 * optional action, then hides the object and removes this component.
 */
using UnityEngine;
using UnityEngine.UI;

public delegate void DialogAction();

public struct DialogData {
    public string message;
    public string button1Msg;
    public string button2Msg;

    public DialogAction button1Action;
    public DialogAction button2Action;
}

public class Dialog : MonoBehaviour {
    public Text message;
    public Text button1Text;
    public Text button2Text;
    
    private DialogData mData;

    public void Initialize(DialogData data) {
        mData = data;
        message.text = mData.message;
        button1Text.text = mData.button1Msg;
        // The null check lets the one-button prefab leave out the second text field.
        if (button2Text) {
            button2Text.text = mData.button2Msg;
        }
        gameObject.SetActive(true);
    }

    public void ClickButton1() {
        // The action runs before the dialog is dismissed, so it can open a further dialog.
        if (mData.button1Action != null) {
            mData.button1Action();
        }
        DismissDialog();
    }

    public void ClickButton2() {
        if (mData.button2Action != null) {
            mData.button2Action();
        }
        DismissDialog();
    }

    private void DismissDialog() {
        gameObject.SetActive(false);
        Destroy(this);
    }
}
