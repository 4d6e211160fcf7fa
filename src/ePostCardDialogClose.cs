/*
 * On click, closes the dialog through cHudDialogs.CloseDialog.
 */
using UnityEngine;

public class ePostCardDialogClose : MonoBehaviour
{
    // Assignable
    public GameObject dlgGroup;

    void OnClick()
    {
        cHudDialogs.CloseDialog();
    }
}
