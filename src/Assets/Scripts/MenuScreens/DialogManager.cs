/*
 * Central place to show dialogs. ShowDialog fills a DialogData, using defaultButtonMsg when no
 * first button text is given, and clones one of two prefabs.
 */
using UnityEngine;

public class DialogManager : GlobalManager<DialogManager> {
    public Dialog dialogOneButton;
    public Dialog dialogTwoButtons;

    public string defaultButtonMsg = "OK";

    public void ShowDialog(string message, string button1Msg = null, DialogAction button1Action = null, string button2Msg = null, DialogAction button2Action = null) {
        DialogData data;
        data.message = message;
        data.button1Msg = button1Msg != null ? button1Msg : defaultButtonMsg;
        data.button2Msg = button2Msg;
        data.button1Action = button1Action;
        data.button2Action = button2Action;
        InstantiateDialogFromData(data);
    }

    void InstantiateDialogFromData(DialogData data) {
        Dialog dialog = null;
        // A null second label picks the one-button prefab. Any non-null button2Msg, even an empty
        // one, gives two buttons.
        if (data.button2Msg == null) {
            dialog = Instantiate(dialogOneButton) as Dialog;
        } else {
            dialog = Instantiate(dialogTwoButtons) as Dialog;
        }
        dialog.Initialize(data);
    }
}
