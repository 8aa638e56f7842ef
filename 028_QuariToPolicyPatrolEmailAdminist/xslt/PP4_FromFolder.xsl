<?xml version="1.0" encoding="utf-8"?>
<!-- Message delivered from a monitoring folder: the MESSAGE/FROMFOLDER element. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="html" encoding="utf-8" />
	<xsl:template match="/">
		<html><body>
			<h3>Delivered from folder</h3>
			<xsl:for-each select="MESSAGE/FROMFOLDER">
				<table border="0" cellpadding="2">
					<xsl:for-each select="@*">
						<tr><td><b><xsl:value-of select="name()" /></b></td><td><xsl:value-of select="." /></td></tr>
					</xsl:for-each>
				</table>
				<xsl:for-each select="*">
					<p><b><xsl:value-of select="name()" /></b><xsl:text xml:space="preserve"> </xsl:text><xsl:for-each select="@*"><xsl:value-of select="name()" />=<xsl:value-of select="." /><xsl:text xml:space="preserve"> </xsl:text></xsl:for-each><xsl:value-of select="text()" /></p>
				</xsl:for-each>
			</xsl:for-each>
		</body></html>
	</xsl:template>
</xsl:stylesheet>
