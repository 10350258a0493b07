namespace GISdataDownloader
{
    /// <summary>
    /// タイルの種類。downloadTiles の変換方法を決める
    /// DEM: 標高テキスト、IMAGE: png/jpg画像、VECTOR: GeoJSON
    /// </summary>
    public enum GSI_TILE_TYPE
    {
        DEM,
        IMAGE,
        VECTOR
    }
}
