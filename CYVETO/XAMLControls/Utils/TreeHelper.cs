using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms.Integration;
using CYVETO.XAMLControls;


namespace CYVETO.XAMLControls.Utils
{
    public static class TreeHelper
    {
        public static IInputElement GetLeafFocusableChild(IInputElement fe)
        {
            // Descends through first focusable children until none is left, so the deepest one is
            // returned; null when fe itself has no focusable child.
            IInputElement last = getFirstFocusableChild(fe);
            for (IInputElement it = last; it != null; it = getFirstFocusableChild(it))
            {
                last = it;
            }
            return last;
        }


        private static IInputElement getFirstFocusableChild(IInputElement fe)
        {
            IInputElement curFe = fe;

            // The iterator is lazy, so it never runs when curFe is null; the null check below
            // returns first.
            var children = enumerateVisualTree(curFe as DependencyObject, c => !FocusManager.GetIsFocusScope(c));
            
            return curFe == null ? null :
           

            (from  DependencyObject vc in children
                       select new { iic = vc as IInputElement })
                .Where(b => b.iic != null && b.iic.Focusable && b.iic.IsEnabled && !(b.iic is ContentControl) && (!(b.iic is FrameworkElement) || ((FrameworkElement)b.iic).IsVisible) && !(b.iic is WindowsFormsHost && ((WindowsFormsHost)b.iic).Child is System.Windows.Forms.Label) && (!(b.iic is WindowsFormsHost) || ((WindowsFormsHost)b.iic).Child.Enabled))
                .Select(b => b.iic)
                .OrderBy(c => KeyboardNavigation.GetTabIndex(c as DependencyObject))
                .FirstOrDefault();
        }

        private static IEnumerable<T> enumerateVisualTree<T>(T start, Predicate<T> eval)
            where T : DependencyObject
        {
            
            // Depth-first, pre-order. A child that is not a T or fails eval is dropped with its
            // subtree; a null eval yields nothing.
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(start); ++i)
            {
                var child = VisualTreeHelper.GetChild(start, i) as T;

                if (child == null || eval == null || !eval(child))
                    continue;
                
                yield return child;


                foreach (var c in enumerateVisualTree(child, eval))
                {
                    yield return c;
                }
            }
        }
        /// <summary>
        /// Finds parent of type T, searching up the visual tree or the logical three if needed.
        /// </summary>
        /// <typeparam name="T">Type of parent to find</typeparam>
        /// <param name="child">Dependency object whose parent we want to find.</param>
        /// <returns>Parent what we were looking for or null</returns>
        public static T TryFindParent<T>(this DependencyObject child) where T : DependencyObject
        {
            //get parent item
            DependencyObject parentObject = child.GetParentObject();

            //we've reached the end of the tree
            if (parentObject == null) return null;

            //check if the parent matches the type we're looking for
            T parent = parentObject as T;
            // Only ancestors are tested; the starting object is never returned even when it is a
            // T.
            if (parent != null)
            {
                return parent;
            }
            else
            {
                //use recursion to proceed with next level
                return TryFindParent<T>(parentObject);
            }
        }

        /// <summary>
        /// Finds parent of specified element, searching up the visual or logical tree as needed.
        /// </summary>
        /// <param name="child">Child element whose parent we want to find.</param>
        /// <returns>Found parent or null</returns>
        public static DependencyObject GetParentObject(this DependencyObject child)
        {
            if (child == null) return null;

            ContentElement contentElement = child as ContentElement;

            if (contentElement != null)
            {
                // A content element has no visual parent, so its content parent and then its
                // logical parent are used.
                DependencyObject parent = ContentOperations.GetParent(contentElement);
                if (parent != null) return parent;

                FrameworkContentElement fce = contentElement as FrameworkContentElement;
                return fce != null ? fce.Parent : null;

            }
                        
            FrameworkElement frameworkElement = child as FrameworkElement;
            if (frameworkElement != null)
            {
                // The logical parent is preferred; elements created by a template have none and
                // fall back to the visual parent.
                DependencyObject parent = frameworkElement.Parent;
                if (parent != null) return parent;
            }           
            return VisualTreeHelper.GetParent(child);//use visual tree as fallback
            
            
        }

        /// <summary>
        /// Finds children of specified element, searching down the visual or logical tree as needed.
        /// </summary>
        /// <typeparam name="T">Type of child object we're looking for.</typeparam>
        /// <param name="source">Element whose children we're trying to find.</param>
        /// <returns>IEnumerable of children.</returns>
        public static IEnumerable<T> FindChildren<T>(this DependencyObject source) where T : DependencyObject
        {
            if (source != null)
            {
                IEnumerable<DependencyObject> childs = GetChildObjects(source);
                foreach (DependencyObject child in childs)
                {                    
                    // The walk continues below a match, so nested matches are returned too, each
                    // after its ancestors.
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// This method is an alternative to WPF's
        /// <see cref="VisualTreeHelper.GetChild"/> method, which also
        /// supports content elements. For content and framework elements
        /// the logical tree is used, for all other elements the visual tree.
        /// </summary>
        /// <param name="parent">Parent item.</param>
        /// <returns>Collection of child objects.</returns>
        public static IEnumerable<DependencyObject> GetChildObjects(this DependencyObject parent)
        {
            if (parent == null) yield break;

            if (parent is ContentElement || parent is FrameworkElement)
            {
                //use the logical tree for content / framework elements
                foreach (object obj in LogicalTreeHelper.GetChildren(parent))
                {
                    // Logical children can be plain objects such as strings; only dependency
                    // objects are returned.
                    var depObj = obj as DependencyObject;
                    if (depObj != null) yield return (DependencyObject)obj;
                }
            }
            else
            {
                //use the visual tree per default
                int count = VisualTreeHelper.GetChildrenCount(parent);
                for (int i = 0; i < count; i++)
                {
                    yield return VisualTreeHelper.GetChild(parent, i);
                }
            }
        }


        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);

            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                // Each subtree is searched fully before the next sibling, so the first match in
                // depth-first order is returned.
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }


        public static T TryFindFromPoint<T>(UIElement reference, Point point) where T : DependencyObject
        {
            // point is relative to reference. The hit element itself is returned when it is a T;
            // otherwise its nearest T ancestor.
            DependencyObject element = reference.InputHitTest(point) as DependencyObject;
            if (element == null) return null;
            else if (element is T) return (T)element;
            else return TryFindParent<T>(element);
        }

    }
}
