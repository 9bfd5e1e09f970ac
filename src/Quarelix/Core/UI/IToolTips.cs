/*
 * Contract for disposable tooltips on controls, added immediately or batched until ApplyBatched.
 */
using System;
using System.Windows.Forms;

namespace Quarelix.Core.UI
{
    public interface IToolTips : IDisposable
    {
        void Add(Control control, string text);
        void Batch(Control control, string text);
        void ApplyBatched();
        void RemoveAll();
    }
}
