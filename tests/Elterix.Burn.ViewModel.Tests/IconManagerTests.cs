/*
 * Checks SHFILEINFO's marshalled offsets and size against native SHFILEINFOW, via IntPtr.Size so
 * 32- and 64-bit processes both pass.
 */
using System;
using System.Runtime.InteropServices;
using Ellemex.Framework.Burn.ViewModel;
using Xunit;

namespace Elterix.Burn.ViewModel.Tests
{
    public class IconManagerTests
    {
        [Fact]
        public void ShellFileInfoHasTheNativeLayoutWithA32BitIconIndex()
        {
            // SHFILEINFOW: HICON hIcon; int iIcon; DWORD dwAttributes; WCHAR szDisplayName[260]; WCHAR szTypeName[80]
            Assert.Equal(IntPtr.Size + 4, (int)Marshal.OffsetOf(typeof(SHFILEINFO), "dwAttributes"));
            Assert.Equal(IntPtr.Size + 8, (int)Marshal.OffsetOf(typeof(SHFILEINFO), "szDisplayName"));
            // WCHAR is two bytes, so 340 characters add 680: 696 bytes on 64-bit, 692 on 32-bit.
            Assert.Equal(IntPtr.Size + 8 + 2 * (260 + 80), Marshal.SizeOf(typeof(SHFILEINFO)));
        }
    }
}
