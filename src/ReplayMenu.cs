/*
 * Loader.Load adds one persistent object carrying a Replay component, unless an active one is
 * already present. Replay reads the M key in Update to show or hide a menu, and OnGUI redraws that
 * menu on each GUI event. Its buttons call camera and gameplay commands. Three bool fields, shared
 * by both methods, hold the menu state between frames.
 */
using System;
using UnityEngine;

namespace ReplayMenu
{
    public class Loader : MonoBehaviour
    {
        public static void Load()
        {
            // This check keeps repeated Load calls from creating a second menu.
            if (UnityEngine.Object.FindObjectOfType<Replay>() != null)
            {
                Debug.Log("ReplayMenu already exists");
            }
            else
            {
                Debug.Log("Creating ReplayMenu");
                Loader.gameObject = new GameObject();
                Loader.gameObject.AddComponent<Replay>();
                // Without this, the next scene load would destroy the menu.
                UnityEngine.Object.DontDestroyOnLoad(Loader.gameObject);
            }
        }

        public static void Unload()
        {
            Debug.Log("Unload called but ReplayMenu is not being removed");
        }
        
        private static GameObject gameObject;
    }
    
    public class Replay : MonoBehaviour
    {
        private string TextFieldAddReplay = "";
        private string TextFieldLoadReplay = "";
        private void Update()
        {
            // While a name field is open, M is typed text.
            if (Input.GetKeyUp(KeyCode.M) && !this.editLoadReplay && !this.editAddReplay)
            {
                this.menuToggle = !this.menuToggle;
                // OnGUI keeps the cursor visible while the menu is open, so pressing M to close it
                // flips visibility to hidden.
                Cursor.visible = !Cursor.visible;
            }
        }

        private void OnGUI()
        {
            if (this.menuToggle) {
                // This runs on every GUI event, so the cursor stays shown for as long as the menu
                // is open.
                Cursor.visible = true;
                if (GUI.Button(new Rect(40f, 40f, 200f, 40f), "Toggle UI"))
                {
                    DevCommandsCamera.ToggleUI();
                }
                
                if (GUI.Button(new Rect(280f, 40f, 200f, 40f), "Load Replay"))
                {
                    this.editLoadReplay = !this.editLoadReplay;
                }
                
                if (this.editLoadReplay) {
                    // OnGUI redraws everything, so the returned text must be stored here or typing
                    // would be lost on the next event.
                    this.TextFieldLoadReplay = GUI.TextField(new Rect(280f, 90f, 200f, 20f), this.TextFieldLoadReplay);
                    if (GUI.Button(new Rect(280f, 120f, 200f, 40f), "Load"))
                    {
                        DevCommandsGameplay.LoadReplay(TextFieldLoadReplay);
                    }
                }
                
                if (GUI.Button(new Rect(520f, 40f, 200f, 40f), "Add Replay"))
                {
                    this.editAddReplay = !this.editAddReplay;
                }
                
                if (this.editAddReplay) {
                    this.TextFieldAddReplay = GUI.TextField(new Rect(520f, 90f, 200f, 20f), this.TextFieldAddReplay);
                    if (GUI.Button(new Rect(520f, 120f, 200f, 40f), "Add"))
                    {
                        DevCommandsGameplay.AddReplay(TextFieldAddReplay);
                    }
                }
            }
        }
        
        private bool menuToggle;
        /// <summary>
        /// While either edit flag is set, M cannot close the menu; pressing that field's button
        /// again clears the flag.
        /// </summary>
        private bool editLoadReplay;
        private bool editAddReplay;
    }
}
