/*
 * Mutable version record defaulting to major 1, minor 6, internal 6, patch 3.
 */
namespace RemoteColorAppChkTool{

/// ver初期化用
public class PPSP_VERSION{
    public int MAJOR_VERSION=1;
    public int MINOR_VERSION=6;
    public int INTERNAL_VERSION=6;
    public int PATCH_VERSION=3;
}

}
