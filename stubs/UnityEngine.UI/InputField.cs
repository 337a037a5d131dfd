// Stand-in for the Unity engine (UnityEngine.UI.InputField): editable text, focused by selecting it, typed into from Input.inputString.
// Focusing selects all the text, as the engine does; Return ends the edit (onEndEdit) and drops the selection. Losing the
// selection ends the edit too.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Edits by appending typed characters and fires onValueChanged on each change and onEndEdit
    /// when focus ends; Unity's InputField also keeps a caret, validates content and limits length,
    /// which this stub does not.
    /// </summary>
    public class InputField : Selectable
    {
        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        string value = "";

        [NonSerialized]
        bool focused;

        // the text is all selected since focusing: the next character typed replaces it
        [NonSerialized]
        bool allSelected;

        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();

        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();

        public Text textComponent { get; set; }

        public string text
        {
            get { return value; }
            set { SetText(value, true); }
        }

        public void SetTextWithoutNotify(string input)
        {
            SetText(input, false);
        }

        void SetText(string input, bool notify)
        {
            input = input ?? "";
            if (value == input)
            {
                return;
            }
            value = input;
            UpdateLabel();
            if (notify)
            {
                onValueChanged.Invoke(value);
            }
        }

        // the label shows the text
        void UpdateLabel()
        {
            if (textComponent != null)
            {
                textComponent.text = value;
            }
        }

        public void ActivateInputField()
        {
            if (focused || !isActiveAndEnabled || !IsInteractable())
            {
                return;
            }
            focused = true;
            allSelected = value.Length > 0;
        }

        public void DeactivateInputField()
        {
            if (!focused)
            {
                return;
            }
            focused = false;
            allSelected = false;
            onEndEdit.Invoke(value);
        }

        internal override void OnSelected()
        {
            ActivateInputField();
        }

        internal override void OnDeselected()
        {
            DeactivateInputField();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            UpdateLabel();
        }

        protected override void OnDisable()
        {
            DeactivateInputField();
            base.OnDisable();
        }

        void Edit(string typed)
        {
            string edited = allSelected ? "" : value;
            allSelected = false;
            SetText(edited + typed, true);
        }

        void EndEdit()
        {
            DeactivateInputField();
            EventSystem system = EventSystem.current;
            if (system != null && system.currentSelectedGameObject == gameObject)
            {
                system.SetSelectedGameObject(null);
            }
        }

        void Update()
        {
            if (!focused)
            {
                return;
            }
            foreach (char c in Input.inputString)
            {
                // Control characters such as backspace are dropped, so typing can only replace all
                // of the text or add to its end. Unity's InputField deletes with backspace and
                // moves the caret with the arrow keys.
                if (!char.IsControl(c))
                {
                    Edit(c.ToString());
                }
            }
            if (Input.GetKeyDown(KeyCode.Return))
            {
                EndEdit();
            }
        }
    }
}
