/*
 * Makes a set of radio buttons mutually exclusive: it handles each button's Clicked, and a click
 * sets IsChecked on each button in RadioButtons to whether it is the clicked one.
 */
using System;
using System.Collections.Generic;
using Plugin.InputKit.Shared.Controls;

namespace LordeLor
{
    class RadioGroup
    {
        public string Name { get; }
        public IEnumerable<RadioButton> RadioButtons { get; set; }

        public RadioGroup(string name, IEnumerable<RadioButton> radioButtons)
        {
            Name = name;
            RadioButtons = radioButtons;
            foreach (var radioButton in radioButtons)
            {
                radioButton.Clicked += OnRadioButtonClicked;
            }
        }

        void OnRadioButtonClicked(object sender, EventArgs e)
        {
            var clicked = sender as RadioButton;
            // Buttons assigned to RadioButtons later get no Clicked handler.
            RadioButtons.ForEach(btn => btn.IsChecked = btn == clicked);
        }
    }
}
