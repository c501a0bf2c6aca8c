/*
 * Checks that a Recursive node enumerates children numbered by the proper divisors of its Number
 * in descending order, with each child holding its own subtree. It also checks that Name and
 * IsChecked depend on Number, and that setting Number rebuilds the children and raises
 * PropertyChanged for Name and IsChecked.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace WpfControlLibrary2.Tests
{
    public class RecursiveTests
    {
        /// <summary>
        /// Flattens a node's direct children to their numbers, so a level of the tree compares as
        /// an array.
        /// </summary>
        static int[] Numbers(Recursive a_recursive)
        {
            return a_recursive.Select(r => r.Number).ToArray();
        }

        [Fact]
        public void BuildsTheDivisorTreeOfTheControlsRoot()
        {
            Recursive root = new Recursive(100);

            Assert.Equal("Number 100", root.Name);
            Assert.False(root.IsChecked);
            Assert.Equal(new[] { 50, 25, 20, 10, 5, 4, 2, 1 }, Numbers(root));
            // Index 2 is the child 20, whose proper divisors form its own subtree.
            Assert.Equal(new[] { 10, 5, 4, 2, 1 }, Numbers(root[2]));
            Assert.True(new Recursive(12).IsChecked);
        }

        [Fact]
        public void SettingNumberRebuildsTheTreeAndTellsTheBinding()
        {
            Recursive root = new Recursive(100);
            List<string> changed = new List<string>();
            ((INotifyPropertyChanged)root).PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            root.Number = 9;

            Assert.Equal("Number 9", root.Name);
            Assert.Equal(new[] { 3, 1 }, Numbers(root));
            Assert.Contains("Name", changed);
            Assert.Contains("IsChecked", changed);
        }

        [Fact]
        public void OneHasNoChildrenAndAPrimeOnlyOne()
        {
            // One has no proper divisors, and a prime's only proper divisor is 1.
            Assert.Empty(new Recursive(1));
            Assert.Equal(new[] { 1 }, Numbers(new Recursive(7)));
        }
    }
}
