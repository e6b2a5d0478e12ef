/*
 * Mutable version record defaulting to major 7, minor 2, internal 0, patch 25.
 */
namespace RemoteColorAppChkTool{

/// ver初期化用
public class GSVR_VERSION{
    public int MAJOR_VERSION=7;
    public int MINOR_VERSION=2;
    public int INTERNAL_VERSION=0;
    public int PATCH_VERSION=25;
}

}
