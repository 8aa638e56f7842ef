<?xml version="1.0"?>
<!-- Plain HTML stationery: the message body, then the disclaimer below a rule. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="html"/>
	<xsl:template match="/MESSAGE">
		<html>
			<body style="font-family: Verdana, sans-serif; font-size: 10pt">
				<div><xsl:value-of select="BODY" disable-output-escaping="yes"/></div>
				<hr/>
				<div style="font-size: 8pt; color: gray"><xsl:value-of select="DISCLAIMER" disable-output-escaping="yes"/></div>
			</body>
		</html>
	</xsl:template>
</xsl:stylesheet>
