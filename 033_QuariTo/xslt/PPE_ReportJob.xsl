<?xml version="1.0" encoding="UTF-8"?>
<!-- Report job digest (033 JobMonitor): the new quarantined messages of the job's folders, with the
     web manager links the job shows. PPE_ReportJobU.xsl (one digest per recipient) and
     PPE_ReportJobA.xsl (one digest for the administrator), with or without a language suffix,
     take precedence over this sheet when present in the XSLT folder. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="html" encoding="UTF-8"/>
	<xsl:template match="/FOLDERS">
		<html>
			<body>
				<h3><xsl:value-of select="@reportName"/></h3>
				<p><xsl:value-of select="REPORTBODY"/></p>
				<xsl:for-each select="FOLDER">
					<h4><a href="{@folderLink}"><xsl:value-of select="@name"/></a></h4>
					<table border="1" cellpadding="3">
						<tr><th>Processed</th><th>From</th><th>Subject</th><th>Size (KB)</th><th></th></tr>
						<xsl:for-each select="GROUP/MESSAGE">
							<tr>
								<td><xsl:value-of select="@dateProcessedStr"/></td>
								<td><xsl:value-of select="SENDER"/></td>
								<td><a href="{@viewLink}"><xsl:value-of select="SUBJECT"/></a></td>
								<td><xsl:value-of select="@sizeKb"/></td>
								<td>
									<xsl:if test="/FOLDERS/@showDeliver='true'"><a href="{@deliverLink}">deliver</a><xsl:text>&#160;</xsl:text></xsl:if>
									<xsl:if test="/FOLDERS/@showDeliverWhitelist='true'"><a href="{@deliverAndWhileListEmalLink}">deliver and whitelist</a><xsl:text>&#160;</xsl:text></xsl:if>
									<xsl:if test="/FOLDERS/@showDelete='true'"><a href="{@deleteLink}">delete</a><xsl:text>&#160;</xsl:text></xsl:if>
									<xsl:if test="/FOLDERS/@showDeleteBlacklist='true'"><a href="{@deleteAndBlacklistEmailLink}">delete and blacklist</a></xsl:if>
								</td>
							</tr>
						</xsl:for-each>
					</table>
				</xsl:for-each>
			</body>
		</html>
	</xsl:template>
</xsl:stylesheet>
