/*
 * Records which of ten level buttons was pressed. Each public ButtonN method sets its matching
 * private LevelSelected flag to true. The flags start false and nothing here resets them, so after
 * several presses several can be true at once.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
    bool LevelSelected1 = false;
    bool LevelSelected2 = false;
    bool LevelSelected3 = false;
    bool LevelSelected4 = false;
    bool LevelSelected5 = false;
    bool LevelSelected6 = false;
    bool LevelSelected7 = false;
    bool LevelSelected8 = false;
    bool LevelSelected9 = false;
    bool LevelSelected10 = false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each button method is public and takes no arguments, which lets a UI event call it directly.
    /// </summary>
    public void Button1()
    {
        LevelSelected1 = true;

    }

    public void Button2()
    {
        LevelSelected2 = true;

    }

    public void Button3()
    {
        LevelSelected3 = true;

    }

    public void Button4()
    {
        LevelSelected4 = true;

    }

    public void Button5()
    {
        LevelSelected5 = true;

    }

    public void Button6()
    {
        LevelSelected6 = true;

    }

    public void Button7()
    {
        LevelSelected7 = true;

    }

    public void Button8()
    {
        LevelSelected8 = true;

    }

    public void Button9()
    {
        LevelSelected9 = true;

    }

    public void Button10()
    {
        LevelSelected10 = true;

    }
}
