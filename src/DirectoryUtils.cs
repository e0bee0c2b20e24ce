/*
 * Creates a folder only when it is missing, and deletes every file in a folder except one name;
 * subfolders are left alone.
 */
using System.IO;

public static class DirectoryUtils
{
	public static void SafeCreateDirectory(string path)
	{
		if(!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
	}

	// 古いスクリーンショットを残さない
	public static void DeleteDirectoryFiles(string path, string exceptName)
	{
		foreach(string file in Directory.GetFiles(path))
		{
			if(Path.GetFileName(file) != exceptName)
			{
				File.Delete(file);
			}
		}
	}
}
