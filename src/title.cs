/*
 * Draws a title screen with one Start Game button inside a 400 by 400 group centered on the
 * screen, and loads the scene named level1 when the button is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class title : MonoBehaviour
{
    public title()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
        // The layout area spans the whole screen; OnGUI can run several times per frame, so the
        // button is rebuilt on each call.
        GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
        StartPrompt();
        GUILayout.EndArea();
    }

    public virtual void StartPrompt()
    {
        var groupWidth = 400;
        var groupHeight = 400;
        var screenCenterX = Screen.width / 2;
        var screenCenterY = Screen.height / 2;
        var halfGroupWidth = groupWidth / 2;
        var halfGroupHeight = groupHeight / 2;
        GUI.BeginGroup(new Rect(screenCenterX - halfGroupWidth, screenCenterY - halfGroupHeight, groupWidth, groupHeight));
        var buttonWidth = 100;
        var buttonHeight = 20;
        // Inside the group, x is 200 - 50 = 150, which centers the 100-wide button, and y is (200
        // - 10) / 0.7, about 271, which puts it below the group's middle.
        if (GUI.Button(new Rect(halfGroupWidth - (buttonWidth / 2), (halfGroupHeight - (buttonHeight / 2)) / 0.7f, buttonWidth, buttonHeight), "Start Game"))
            Application.LoadLevel("level1");
        GUI.EndGroup();
    }

    public virtual void Main()
    {
    }
}
