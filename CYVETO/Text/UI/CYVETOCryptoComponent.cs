/*
 * Declares the handler signature: a sender object plus a CardEvents argument.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;

namespace CYVETO.Text.UI
{
    public delegate void CardEventHandler(Object sender, CardEvents e);
}
