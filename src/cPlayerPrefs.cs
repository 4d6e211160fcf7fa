/*
 * Persists the main player record as XML in Unity PlayerPrefs and restores it. Save can first
 * snapshot the live table objects into the record, then writes the XML under one key, lets the
 * extended data save itself and flushes. Load reverses this and reports whether usable data was
 * found. The review-accepted flag travels through the extended data's appReviewed string.
 */
using UnityEngine;
using System.Xml.Serialization;


public static class cPlayerPrefs
{
    /// <summary>
    /// kNotFound is the default passed to GetString, so Load can tell a missing save from a stored
    /// one.
    /// </summary>
    public const string kSaveKey    = "game_save";
    public const string kNotFound   = "not_found";

    public const string kXPUpdate1  = "kXPUpdate1";
    public const string kAppReviewed = "kAppReviewed";
    
    public static void Save(bool saveTableData = true)
    {       
        // Skipping this step keeps whatever table items and dozer position the record already
        // holds.
        if(saveTableData)
        {
            CopyTableInstances();
            gPlayer.data.dozerPos = cTable.dozer.rigidbody.position;
        }
        
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(mPlayer));
        System.IO.StringWriter stringWriter = new System.IO.StringWriter();

        xmlSerializer.Serialize(stringWriter, gPlayer.data);

        string xmlOut = stringWriter.ToString();
        PlayerPrefs.SetString(kSaveKey, xmlOut);

        gPlayer.dataExt.Save();

        // Flushes every pending PlayerPrefs write, including any made by dataExt.Save, to storage.
        PlayerPrefs.Save();
    }

    public static bool Load()
    {
        string savedString = PlayerPrefs.GetString(kSaveKey, kNotFound);            
        if(savedString == kNotFound)
        {
            Debug.Log("save key pref  " + savedString);
            return false;
        }          
        
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(mPlayer));
        System.IO.StringReader stringReader = new System.IO.StringReader(savedString);
        gPlayer.data = (mPlayer)xmlSerializer.Deserialize(stringReader);

        gPlayer.dataExt.Load();

        string reviewedString=gPlayer.dataExt.appReviewed;
        // Any non-empty value marks the review dialog as accepted, and setReviewDialogAccepted
        // stores such a value.
        if(reviewedString != string.Empty)
        {
            gSimulation.reviewDialogAccepted= true;
        }

        // A null result wipes every PlayerPrefs key, not only kSaveKey, and returns false just as
        // a missing save does.
        if(gPlayer.data == null)
        {
            Debug.Log("Invalid Prefs. Creating new prefs.");
            PlayerPrefs.DeleteAll();
            PlayerPrefs.Save();

            return false;
        }

        return true;
    }

    static public void CopyTableInstances()
	{
        // The existing list is reused by clearing it rather than replacing it.
        if(gPlayer.data.tableItems != null)
        {
            gPlayer.data.tableItems.Clear();
        }

        foreach(mTableInstance tableInstance in gSimulation.tableItems)
        {
            // Entries whose instance no longer exists are skipped. Only live objects are saved,
            // each with its prefab name and world position and rotation.
            if(tableInstance.instance != null)
            {
                mTableItem item = new mTableItem();
                item.prefabName = tableInstance.prefabName;
                item.position = tableInstance.instance.transform.position;
                item.rotation = tableInstance.instance.transform.rotation;
                gPlayer.data.tableItems.Add(item);
            }
        }
    }

    public static void setReviewDialogAccepted()
    {
        gPlayer.dataExt.appReviewed= kAppReviewed;
    }
}
