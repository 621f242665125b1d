/*
 * Adds or removes a shell menu entry for all files and folders under the product's key; the
 * command runs the quoted application path with the quoted selected path %1.
 */
using System;
using Microsoft.Win32;

namespace FilesRename
{
    /// <summary>
    /// 文件和文件夹的鼠标右键菜单：HKEY_CLASSES_ROOT\AllFilesystemObjects\shell\产品名称。
    /// </summary>
    public static class RightButtonReg
    {
        public static void RegistRightButton(string appPath, string product)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"AllFilesystemObjects\shell\" + product + @"\command"))
            {
                key.SetValue("", "\"" + appPath + "\" \"%1\"");
            }
        }

        public static void UnRegistRightButton(string product)
        {
            // Passing false means no error is raised when the key does not exist.
            Registry.ClassesRoot.DeleteSubKeyTree(@"AllFilesystemObjects\shell\" + product, false);
        }
    }
}
