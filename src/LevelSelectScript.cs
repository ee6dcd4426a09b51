/*
 * Parameterless public methods, each loading one scene by name, so UI buttons can call them
 * directly; back returns to the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelectScript : MonoBehaviour
{
    public void CYM()
    {
        // Each string must match the name of a scene included in the build settings, spaces
        // included, or loading fails at runtime.
        SceneManager.LoadScene("Clean your mess");
    }
    public void DQ()
    {
        SceneManager.LoadScene("DQ");
    }
    public void GG()
    {
        SceneManager.LoadScene("Golden gate");
    }
    public void KK()
    {
        SceneManager.LoadScene("kamekameha");
    }
    public void LF()
    {
        SceneManager.LoadScene("Lava flood");
    }
    public void T0()
    {
        SceneManager.LoadScene("Tutorial 0");
    }
    public void T1()
    {
        SceneManager.LoadScene("Tutorial 1");
    }
    public void T2()
    {
        SceneManager.LoadScene("Tutorial 2");
    }
    public void T3()
    {
        SceneManager.LoadScene("Tutorial 3");
    }
    public void back()
    {
        SceneManager.LoadScene("Main menu");
    }
}
