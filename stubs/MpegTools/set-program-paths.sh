#!/bin/sh
# Points the encoder plug-ins' program paths (QuEncPath, TMPGEncExe) at the stand-ins beside them in bin/Provider/encode,
# through the plug-ins' own settings code, as their settings dialogs do on OK. The muxer plug-in's default path already
# names its stand-in. The settings files are the user's, in the application-data folder ($XDG_CONFIG_HOME or ~/.config).
set -e
dir=$(cd "$(dirname "$0")/../../bin/Provider/encode" && pwd)
MONO_IOMAP=all csharp -r:System.Windows.Forms -r:"$dir/QuEncProvider.dll" -r:"$dir/TMPGEncProvider.dll" -e '
var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
foreach (var s in new[] { typeof(QuEncProvider.Settings), typeof(TMPGEncProvider.Settings) }) {
	bool quenc = s == typeof(QuEncProvider.Settings);
	var xml = (string)s.GetField("settingsXml", flags).GetValue(null);
	System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(xml.Replace("\\", "/")));
	s.GetMethod("SetValueRow", flags).Invoke(null, new object[] { quenc ? "QuEncPath" : "TMPGEncExe", "'"$dir"'/" + (quenc ? "QuEnc.exe" : "TMPGEnc.exe") });
	s.GetMethod("CommitChanges").Invoke(null, null);
	print(xml);
}'
