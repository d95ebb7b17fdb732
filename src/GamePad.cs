/*
 * Turns on-screen button presses into events for subscribers. Each Press method raises its event
 * if anyone listens. Left and right also record whether they are held, so OnStop fires only once
 * both are released.
 */
using UnityEngine;
using System;

public class GamePad : MonoBehaviour
{
    public UltimateUI ultimateUI;
    public SkillUI normalSkillUI;
    /// <summary>
    /// Set by Press and cleared by Release; each direction's Release reads the other's flag.
    /// </summary>
    bool isLeftPressed;
    bool isRightPressed;
    public event Action OnPressLeft = null;
    public event Action OnPressUpLeft = null;
    public event Action OnPressRight = null;
    public event Action OnPressUpRight = null;
    public event Action OnPressJump = null;
    public event Action OnPressSkillA = null;
    public event Action OnPressSkillB = null;
    public event Action OnPressSkillC = null;

    public event Action OnPressDownJump;
    public event Action OnPressUpJump;
    public event Action OnStop = null;

    [SerializeField] bool editorMode = true;
    void Update()
    {
    }
    public void PressLeft()
    {
        isLeftPressed = true;
        if (OnPressLeft != null)
            OnPressLeft();
    }
    public void PressRight()
    {
        Debug.Log("Press Right");
        isRightPressed = true;
        if (OnPressRight != null)
            OnPressRight();
    }
    public void PressDownJump()
    {
        if (OnPressJump != null)
            OnPressJump();
    }

    public void PressUpJump()
    {
        if (OnPressUpJump != null)
            OnPressUpJump();
    }

    public void PressSkillA()
    {
        if (OnPressSkillA != null)
            OnPressSkillA();
    }
    public void PressSkillB()
    {
        if (OnPressSkillB != null)
            OnPressSkillB();
    }
    public void PressSkillC()
    {
        if (OnPressSkillC != null)
            OnPressSkillC();
    }
    public void ReleaseLeft()
    {
        isLeftPressed = false;
        // Press left, press right, release left leaves isRightPressed true, so no stop is raised
        // and movement continues.
        if (!isRightPressed && OnStop != null)
            OnStop();
    }
    public void ReleaseRight()
    {
        Debug.Log("Release Right");
        isRightPressed = false;
        if (!isLeftPressed && OnStop != null)
            OnStop();
    }
}
