/*
 * Groups inspector references for the trick-input overlay: inner and outer radial images with
 * their alternates, arrow objects for four directions, two effect objects, and a combo marker with
 * its bitmap text.
 */
using System;
using UnityEngine;


[Serializable]
public class TrickInputGUIData : MonoBehaviour {
    public MUIImage innerRadial;
    public MUIImage innerRadial_alt;
    public MUIImage outerRadial;
    public MUIImage outerRadial_alt;
    public MUIImage outerRadial_altStatic;

    public GameObject screen_arrow_up;
    public GameObject screen_arrow_down;
    public GameObject screen_arrow_left;
    public GameObject screen_arrow_right;
    public GameObject screen_fx;
    public GameObject screen_fx_long;
    public GameObject screen_combomarker;
    public BitmapTextRenderer text_combomarker;

}
