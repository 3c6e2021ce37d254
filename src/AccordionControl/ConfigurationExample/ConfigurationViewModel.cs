/*
 * Holds every setting of the accordion as a field with a starting value and a property whose
 * setter hands the new value to the base class's UpdateValue by reference. The setters neither
 * check nor clamp what they get, so any range a setting needs, such as a non-negative spacing or
 * duration, has to come from the controls that edit it. IndicatorLocations is filled once from the
 * enum and gives the choices that IndicatorLocation is picked from.
 */
using System;
using System.Collections.Generic;
using Telerik.XamarinForms.Primitives.Expander;
using Xamarin.Forms;

namespace TORRIVEX.Examples.AccordionControl.ConfigurationExample
{
    /// <summary>
    /// The accordion's settings, shared by the accordion and its settings panel.
    /// </summary>
    public class ConfigurationViewModel : ViewModelBase
    {
        private double spacing = 5;
        private bool isAnimationEnabled = true;
        private int animationDuration = 300;
        /// <summary>
        /// Easing.Linear moves the animation at a constant rate from start to end.
        /// </summary>
        private Easing animationEasing = Easing.Linear;
        /// <summary>
        /// Left unset, so it starts false.
        /// </summary>
        private bool canCollapseAllItems;
        private Color borderColor = Color.LightGray;
        /// <summary>
        /// A single-value Thickness sets all four sides, here each to 1.
        /// </summary>
        private Thickness borderThickness = new Thickness(1);
        private ExpandCollapseIndicatorLocation indicatorLocation = ExpandCollapseIndicatorLocation.End;
        private Color indicatorColor = Color.Gray;
        /// <summary>
        /// A single character, written as a Unicode escape.
        /// </summary>
        private string indicatorText = "\u25BE";
        private double indicatorFontSize = 16;
        /// <summary>
        /// All four sides get a margin of 10.
        /// </summary>
        private Thickness indicatorMargin = new Thickness(10);

        /// <summary>
        /// Enum.GetValues returns an array of the enum's own type, so the cast holds; an array is
        /// fixed-size, so Add or Remove on this list throws NotSupportedException.
        /// </summary>
        public IList<ExpandCollapseIndicatorLocation> IndicatorLocations { get; } =
            (ExpandCollapseIndicatorLocation[])Enum.GetValues(typeof(ExpandCollapseIndicatorLocation));

        public double Spacing
        {
            get { return this.spacing; }
            set { this.UpdateValue(ref this.spacing, value); }
        }

        public bool IsAnimationEnabled
        {
            get { return this.isAnimationEnabled; }
            set { this.UpdateValue(ref this.isAnimationEnabled, value); }
        }

        public int AnimationDuration
        {
            get { return this.animationDuration; }
            set { this.UpdateValue(ref this.animationDuration, value); }
        }

        public Easing AnimationEasing
        {
            get { return this.animationEasing; }
            set { this.UpdateValue(ref this.animationEasing, value); }
        }

        public bool CanCollapseAllItems
        {
            get { return this.canCollapseAllItems; }
            set { this.UpdateValue(ref this.canCollapseAllItems, value); }
        }

        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.UpdateValue(ref this.borderColor, value); }
        }

        public Thickness BorderThickness
        {
            get { return this.borderThickness; }
            set { this.UpdateValue(ref this.borderThickness, value); }
        }

        public ExpandCollapseIndicatorLocation IndicatorLocation
        {
            get { return this.indicatorLocation; }
            set { this.UpdateValue(ref this.indicatorLocation, value); }
        }

        public Color IndicatorColor
        {
            get { return this.indicatorColor; }
            set { this.UpdateValue(ref this.indicatorColor, value); }
        }

        public string IndicatorText
        {
            get { return this.indicatorText; }
            set { this.UpdateValue(ref this.indicatorText, value); }
        }

        public double IndicatorFontSize
        {
            get { return this.indicatorFontSize; }
            set { this.UpdateValue(ref this.indicatorFontSize, value); }
        }

        public Thickness IndicatorMargin
        {
            get { return this.indicatorMargin; }
            set { this.UpdateValue(ref this.indicatorMargin, value); }
        }
    }
}
