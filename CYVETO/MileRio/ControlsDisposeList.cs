/*
 * Collects objects so they can be released together. The list is created on the first add and can
 * have entries removed. Dispose passes each DependencyObject to
 * KontrolaPameti.DisposeWindowsFormHosts and each IDisposable to KontrolaPameti.DisposeNotNull,
 * then empties and drops the list.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace CYVETO.MileRio
{
    public class ControlsDisposeList : IDisposable
    {
        /// <summary>
        /// Stays null until the first add, and Dispose sets it back to null, so the instance can be
        /// filled again after disposal.
        /// </summary>
        private List<object> objectsToDispose = null;

        public void Add(IDisposable obj)
        {
            if (objectsToDispose == null) objectsToDispose = new List<object>();
            // No duplicate check here, unlike TryAdd, so an object added twice is handled twice by
            // Dispose.
            objectsToDispose.Add(obj);
        }


        public void Add(DependencyObject obj)
        {
            if (objectsToDispose == null) objectsToDispose = new List<object>();
            objectsToDispose.Add(obj);
        }



        /// <summary>
        /// Accepts any object and ignores null. An unsupported type raises an exception that is
        /// caught and handed to CYVETOError.UserErrorsDeveloperOnly, so the caller never sees it.
        /// </summary>
        public void TryAdd(object obj)
        {
            try
            {
                if (obj != null)
                {
                    if (!(obj is DependencyObject) && !(obj is IDisposable))
                        throw new Exception("Objekt vkládaný do ControlDisposeList neimplementuje žádné z podporovaných rozhraní.");

                    if (objectsToDispose == null) objectsToDispose = new List<object>();

                    // Duplicates are skipped, so repeated TryAdd calls with the same object keep a
                    // single entry.
                    if (!objectsToDispose.Contains(obj))
                        objectsToDispose.Add(obj);
                }
            }
            catch (Exception ex)
            {
                CYVETO.MileRio.CYVETOError.UserErrorsDeveloperOnly(ex);
            }
        }


        public void Remove(object obj)
        {
            // List.Remove drops only the first match, so an object added twice through Add still
            // stays in the list once.
            if (obj != null && objectsToDispose != null && objectsToDispose.Contains(obj))
                objectsToDispose.Remove(obj);
        }


        public void Dispose()
        {
            if (objectsToDispose != null)
            {
                foreach (var obj in objectsToDispose)
                {
                    // The two type checks are independent, so an object that is both a
                    // DependencyObject and IDisposable goes through both calls.
                    if (obj is DependencyObject)
                        KontrolaPameti.DisposeWindowsFormHosts(obj as DependencyObject);
                    if (obj is IDisposable)
                        KontrolaPameti.DisposeNotNull(obj as IDisposable);

                }
                objectsToDispose.Clear();
                objectsToDispose = null;
            }
        }
    }
}
