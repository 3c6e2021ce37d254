/*
 * Holds an icon and a color as strings, both null until set.
 */
using System;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
    public class Category
    {
        public String Icon { get; set; }
        public String Color { get; set; }
    }
}
