/*
 * Shows an integer on a row of digit sprites, with the ones digit in the first slot and blank
 * backgrounds in the unused slots.
 */
using UnityEngine;

public class ScoreDigiController : MonoBehaviour {
    public UISprite[] digitObject;

    public void SetDigiNumber(int value, DigiType digiType) {
        for(int i = 0; i < this.digitObject.Length; i++) {
            this.digitObject[i].spriteName = "NUM_BG";
        }

        string strValue = string.Empty;
        // Each type keeps only its lowest digits: Normal keeps four, Bonus one and BallCount two,
        // so Normal 12345 becomes 2345.
        if(digiType == DigiType.Normal && value > 9999) {
            strValue = value.ToString();
            strValue = strValue.Substring(strValue.Length - 4);
        } else if(digiType == DigiType.Bonus && value > 9) {
            strValue = value.ToString();
            strValue = strValue.Substring(strValue.Length - 1);
        } else if(digiType == DigiType.BallCount && value > 99) {
            strValue = value.ToString();
            strValue = strValue.Substring(strValue.Length - 2);
        } else {
            strValue = value.ToString();
        }

        char[] valueChars = strValue.ToCharArray();
        // Walks the string backwards so slot 0 gets its last character: for 2345, slot 0 shows 5
        // and slot 3 shows 2.
        for(int i = valueChars.Length - 1; i >= 0; i--) {
            this.digitObject[valueChars.Length - (i + 1)].spriteName = "NUM_" + valueChars[i].ToString();
        }
    }
}
