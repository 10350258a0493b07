/*
 * Holds the application settings and persists them as XML in a file named after the executable,
 * with a .cfg extension, in the executable's folder. The constructor that takes a bool loads that
 * file, falling back to a built-in list of tile sources when the file is missing or cannot be
 * read. The parameterless constructor only prepares an empty object, which XmlSerializer needs
 * when it deserializes. loadFromFile copies the values it reads into this instance, and saveToFile
 * writes every public field back to the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;

namespace GISdataDownloader
{
    
    

    
    public class Config
    {

        /// <summary>
        /// The order of this list matters: the download dialog picks entries by index through
        /// form1.selectedTileIndex and form1.selectedTileIndeies.
        /// </summary>
        public List<GSItile> GSItiles;

        
        /// <summary>
        /// Private, so XmlSerializer leaves it out of the file; each constructor computes it again
        /// from the executable path.
        /// </summary>
        private string iniFilename;
        public bool NO_AREA_LIMIT = false;
        public int limitAreaSQkm = 150;
        public bool NO_DELETE_DOWNLOADED_TILES = true;
        public bool NO_MERGE_INTO_ONE_RESULT = false;
        public string OSGEO4W_BAT_PATH = Path.GetDirectoryName(Application.ExecutablePath) + "\\OSGeo4W.bat";

        /// <summary>
        /// The init argument is not read; calling this overload is what triggers loading or
        /// defaults.
        /// </summary>
        public Config(bool init)
        {
            iniFilename = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".cfg";
            GSItiles = new List<GSItile>();

            if (File.Exists(iniFilename))
            {
                // A failed load can leave GSItiles already emptied, and setDefaultValues then
                // replaces it with a new list.
                if (loadFromFile() == false)
                    setDefaultValues();
                
            }else
            {
                setDefaultValues();
                
            }
        }

        /// <summary>
        /// Used by XmlSerializer in loadFromFile; it reads no file, so deserializing does not start
        /// another load.
        /// </summary>
        public Config()
        {
            iniFilename = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".cfg";
            GSItiles = new List<GSItile>();
        }

        /// <summary>
        /// NO_MERGE_INTO_ONE_RESULT and OSGEO4W_BAT_PATH are not reset here, so they keep whatever
        /// value they held before.
        /// </summary>
        private void setDefaultValues()
        {

            NO_AREA_LIMIT = false;
            limitAreaSQkm = 150;
            NO_DELETE_DOWNLOADED_TILES = true;
            GSItiles = new List<GSItile>();
            GSItiles.Add(new GSItile("dem5a", "5m標高タイル(DEM) 　　　   　", "5m標高タイル(DEM):5mメッシュ標高データを線形的に平滑化することによって得られた値", "https://cyberjapandata.gsi.go.jp/xyz/dem5a/{z}/{x}/{y}.txt", 15, GSI_TILE_TYPE.DEM, ""));
            GSItiles.Add(new GSItile("dem10", "10m標高タイル(DEM)　　　   　", "10m標高タイル(DEM):10mメッシュ標高データを線形的に平滑化することによって得られた値", "https://cyberjapandata.gsi.go.jp/xyz/dem/{z}/{x}/{y}.txt", 14, GSI_TILE_TYPE.DEM, ""));

            GSItiles.Add(new GSItile("seamlessphoto", "全国最新写真（シームレス）", "全国最新写真（シームレス）", "https://cyberjapandata.gsi.go.jp/xyz/seamlessphoto/{z}/{x}/{y}.jpg", 18, GSI_TILE_TYPE.IMAGE, ""));
            GSItiles.Add(new GSItile("ort", "電子国土基本図（オルソ画像）", "電子国土基本図（オルソ画像）", "https://cyberjapandata.gsi.go.jp/xyz/ort/{z}/{x}/{y}.jpg", 18, GSI_TILE_TYPE.IMAGE, ""));
            GSItiles.Add(new GSItile("std", "標準地図(電子地形図(タイル))", "標準地図:この地理院タイルは基本測量成果（名称：電子地形図（タイル））です。", "https://cyberjapandata.gsi.go.jp/xyz/std/{z}/{x}/{y}.png", 18, GSI_TILE_TYPE.IMAGE, ""));


            GSItiles.Add(new GSItile("experimental_rdcl", "道路中心線ベクトルタイル 　 　", "道路中心線ベクトルタイル　　  ", "https://cyberjapandata.gsi.go.jp/xyz/experimental_rdcl/{z}/{x}/{y}.geojson", 16, GSI_TILE_TYPE.VECTOR, "Line"));
            GSItiles.Add(new GSItile("experimental_railcl", "軌道中心線ベクトルタイル　　　", "軌道中心線ベクトルタイル　 　 ", "https://cyberjapandata.gsi.go.jp/xyz/experimental_railcl/{z}/{x}/{y}.geojson", 16, GSI_TILE_TYPE.VECTOR, "Line"));
            GSItiles.Add(new GSItile("cp", "基準点　　　", "基準点　  　", "https://cyberjapandata.gsi.go.jp/xyz/cp/{z}/{x}/{y}.geojson", 12, GSI_TILE_TYPE.VECTOR, "Point"));

            GSItiles.Add(new GSItile("fqd", "基盤地図情報_基本項目", "基盤地図情報_基本項目", "https://cyberjapandata.gsi.go.jp/xyz/experimental_fgd/{z}/{x}/{y}.geojson", 18, GSI_TILE_TYPE.VECTOR, "Line"));
        }

        public bool loadFromFile()
        {
            // The list is cleared only when the file exists; when it is missing, Deserialize
            // throws, the method returns false and the list is left as it was.
            if (File.Exists(iniFilename))
            {
                while (GSItiles.Count() > 0)
                {
                    GSItiles.RemoveAt(0);
                }
            }

            

            var serializer = new XmlSerializer(typeof(Config));
            Config newConfig;
            try
            {
                using (var sr = new StreamReader(iniFilename, new UTF8Encoding(false)))
                {
                    // The deserialized object starts from the parameterless constructor and field
                    // initializers, so any element missing from the XML keeps its initializer
                    // value.
                    newConfig = (Config)serializer.Deserialize(sr);
                }
            }
            catch (Exception)
            {
                return false;
            }

            // Values are copied into this instance instead of replacing it, so callers that
            // already hold this Config see the loaded settings.
            this.limitAreaSQkm = newConfig.limitAreaSQkm;
            this.NO_AREA_LIMIT = newConfig.NO_AREA_LIMIT;
            this.NO_DELETE_DOWNLOADED_TILES = newConfig.NO_DELETE_DOWNLOADED_TILES;
            this.NO_MERGE_INTO_ONE_RESULT = newConfig.NO_MERGE_INTO_ONE_RESULT;
            this.OSGEO4W_BAT_PATH = newConfig.OSGEO4W_BAT_PATH;

            // Appends to the list cleared above; without that clearing, tiles would be duplicated.
            for(var i = 0; i < newConfig.GSItiles.Count(); i++)
            {
                this.GSItiles.Add(newConfig.GSItiles[i]);
            }


            return true;

        }

        /// <summary>
        /// Returns false when the file could not be written.
        /// </summary>
        public bool saveToFile()
        {

            try
            {
                // Because the file is deleted first, opening it in append mode below still
                // produces a fresh file rather than adding to old content.
                if (File.Exists(iniFilename))
                {
                    File.Delete(iniFilename);
                    
                }

                var serializer = new XmlSerializer(typeof(Config));

                // UTF-8 without a byte order mark, the same encoding loadFromFile reads with.
                var sw = new StreamWriter(iniFilename, true, new UTF8Encoding(false));

                serializer.Serialize(sw, this);

                sw.Close();
            }
            catch (Exception)
            {

                return false;
            }


            return true;
        }
    }
}
