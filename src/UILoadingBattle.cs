/*
 * Animates a loading screen while it is active. Each time the screen is enabled, RotateSprite
 * picks one of three tips at random and then loops. For each of the three indices in turn, it
 * switches on that left and right point and then spins s_MCycl and s_SCycl in opposite directions
 * for 40 frames. After all three, it turns every point off and starts again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UILoadingBattle : MonoBehaviour {

    public GameObject s_MCycl;
    public GameObject s_SCycl;

    public GameObject[] leftPoint;
    public GameObject[] rightPoint;
    public tk2dTextMesh tip;

    private string[] tips;

    private float _rotateMC=1.0f;
    private float _rotateSC=-0.5f;

    void OnEnable()
    {
        StartCoroutine("RotateSprite");
    }

    IEnumerator RotateSprite()
    {
        tips = new string[3];
        tips[0] = "小提示：亲，左右拖动可以控制角色移动哦。";
        tips[1] = "小提示：技能升级可以大幅度提升角色能力。";
        tips[2] = "小提示：duang!不同阵型会有不同的属性加成哦。";
        // Random.Range with int bounds excludes the upper bound, so i is 0, 1 or 2.
        int i = Random.Range(0, tips.Length);
        tip.text = tips[i];
        while (this.gameObject.activeSelf)
        {
            //旋转 loading
            for (int j = 0; j < 3; ++j)
            {
                leftPoint[j].SetActive(true);
                rightPoint[j].SetActive(true);

                for (int k = 0; k < 40; ++k)
                {
                    // The main ring turns 1 degree per frame and the small ring -0.5, so each full
                    // pass of 120 frames turns them 120 and -60 degrees.
                    s_MCycl.transform.Rotate(0, 0, _rotateMC);
                    s_SCycl.transform.Rotate(0, 0, _rotateSC);

                    yield return 0;
                }
            }
            for (int j = 0; j < 3; ++j)
            {
                leftPoint[j].SetActive(false);
                rightPoint[j].SetActive(false);
            }     

        }
    }
    void OnDisable(){
        
        this.gameObject.SetActive(false);
    }

}
