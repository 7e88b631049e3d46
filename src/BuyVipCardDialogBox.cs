/*
 * Dialog that shows a caller-set title label and hides itself when close runs.
 */
using UnityEngine;

public class BuyVipCardDialogBox : MonoBehaviour {
    public UILabel dialogTitle;

    void close() {
        this.gameObject.SetActive(false);
    }

    public void SetTitle(string title) {
        this.dialogTitle.text = title;
    }
}
