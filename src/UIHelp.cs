/*
 * Closes this object on a button press, holding MainUI.instance.isReadyOperate false for 0.1 s so
 * other input is ignored while the button sound plays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIHelp : MonoBehaviour {

	 IEnumerator ButtonClose(){
        if(MainUI.instance.isReadyOperate){
            MainUI.instance.isReadyOperate = false;
            SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
            yield return new WaitForSeconds(0.1f);

            MainUI.instance.isReadyOperate = true;
            this.gameObject.SetActive(false);
        }
        
    }

}
