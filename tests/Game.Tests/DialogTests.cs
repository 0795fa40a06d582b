/*
 * Builds a DialogManager by hand with a one-button and a two-button dialog prefab, shows dialogs
 * through DialogManager.Instance.ShowDialog, then reads Host.Screen and clicks through Host to
 * check the labels, which button's action ran, and that the dialog is gone afterwards. Each test
 * starts with Host.Reset, so nothing built by an earlier test is still on screen.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One- and two-button dialogs run their actions and dismiss.
public class DialogTests {
  static GameObject Child(GameObject parent, string name) {
    var go = new GameObject(name);
    go.transform.parent = parent.transform;
    return go;
  }

  // a dialog prefab as a scene holds it: the Dialog, its message and buttons whose clicks call the Dialog
  static Dialog DialogPrefab(string name, bool twoButtons) {
    var root = Host.Prefab(new GameObject(name));
    // The prefab is left inactive; the final checks (Button1 not found, an empty screen) expect
    // only the dialogs that are shown to be visible, not the prefabs.
    root.SetActive(false);
    var dialog = root.AddComponent<Dialog>();
    dialog.message = Child(root, "Message").AddComponent<Text>();
    var button1 = Child(root, "Button1");
    // Host.Click("Button1") reaches the Dialog only through this listener, and Button.Press runs
    // it only while the button is interactable and enabled.
    button1.AddComponent<Button>().onClick.AddListener(dialog.ClickButton1);
    dialog.button1Text = Child(button1, "Label1").AddComponent<Text>();
    // Only the two-button prefab gets a Button2, which is why the one-button test can assert that
    // "Button2" never appears.
    if (twoButtons) {
      var button2 = Child(root, "Button2");
      button2.AddComponent<Button>().onClick.AddListener(dialog.ClickButton2);
      dialog.button2Text = Child(button2, "Label2").AddComponent<Text>();
    }
    return dialog;
  }

  static void BuildDialogManager() {
    Host.Build(() => {
      var manager = new GameObject("DialogManager").AddComponent<DialogManager>();
      manager.dialogOneButton = DialogPrefab("DialogOneButton", false);
      manager.dialogTwoButtons = DialogPrefab("DialogTwoButtons", true);
    });
  }

  [Fact]
  public void OneButtonDialogRunsItsActionAndDismisses() {
    Host.Reset();
    BuildDialogManager();
    int ran = 0;
    // Only the message and button1Action are given, so the "OK" expected on Label1 must be the
    // label ShowDialog uses by default.
    DialogManager.Instance.ShowDialog("Connection failed.", button1Action: () => ran++);
    Host.Frame();
    string screen = Host.Screen();
    Assert.Contains("Message: Connection failed.", screen);
    Assert.Contains("Label1: OK", screen);
    Assert.DoesNotContain("Button2", screen);

    Assert.True(Host.Click("Button1"));
    Host.Frame();
    Assert.Equal(1, ran);
    Assert.DoesNotContain("Connection failed.", Host.Screen());
    // Once dismissed, the dialog's Button1 can no longer be found, and the inactive prefab's
    // Button1 is not found either.
    Assert.Null(Host.Find("Button1"));
  }

  [Fact]
  public void TwoButtonDialogRunsTheClickedButtonsAction() {
    Host.Reset();
    BuildDialogManager();
    int yes = 0, no = 0;
    DialogManager.Instance.ShowDialog("Reset all progress?", "Yes", () => yes++, "No", () => no++);
    Host.Frame();
    string screen = Host.Screen();
    Assert.Contains("Message: Reset all progress?", screen);
    Assert.Contains("Label1: Yes", screen);
    Assert.Contains("Label2: No", screen);

    Assert.True(Host.Click("Button2"));
    Host.Frame();
    // Only the clicked button's action runs: no counts 1 and yes stays 0.
    Assert.Equal(0, yes);
    Assert.Equal(1, no);
    Assert.DoesNotContain("Reset all progress?", Host.Screen());

    // a second dialog is a fresh clone of the prefab
    DialogManager.Instance.ShowDialog("Progress was reset.", "Yes", () => yes++, "No", () => no++);
    Assert.True(Host.Click("Button1"));
    Host.Frame();
    Assert.Equal(1, yes);
    Assert.Equal(1, no);
    // Both dialogs have been dismissed and nothing else in this scene shows text, so the screen is
    // empty.
    Assert.Equal(string.Empty, Host.Screen());
  }
}
