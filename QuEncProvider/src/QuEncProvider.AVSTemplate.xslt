<?xml version="1.0" encoding="utf-8"?>
<!-- AVS template of AviSynthWriter: turns the job's EncodingData XML into the script QuEnc encodes (YV12 from the AVI). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="text" />
	<xsl:template match="/">
		<xsl:for-each select="/*/*[local-name()='Source'][1]">AVISource("<xsl:value-of select="*[local-name()='AVIFile']" />")
ConvertToYV12(interlaced=<xsl:value-of select="*[local-name()='IsProgressive'] = 'false'" />)
</xsl:for-each>
	</xsl:template>
</xsl:stylesheet>
