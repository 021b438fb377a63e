// Stand-in for the Unity engine, which cannot run here: layer names, read from the project's settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using YamlDotNet.RepresentationModel;

namespace UnityEngine {
    public struct LayerMask {
        private static List<string> layerNames;

        // The layer's index in ProjectSettings/TagManager.asset beside the program, -1 if none.
        public static int NameToLayer(string layerName) {
            if (layerNames == null) {
                YamlStream settings = new YamlStream();
                settings.Load(new StringReader(File.ReadAllText(
                    Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset"))));
                YamlMappingNode tagManager = (YamlMappingNode)((YamlMappingNode)settings.Documents[0].RootNode)["TagManager"];
                layerNames = ((YamlSequenceNode)tagManager["layers"]).Select(node => ((YamlScalarNode)node).Value).ToList();
            }
            return layerNames.IndexOf(layerName);
        }
    }
}
