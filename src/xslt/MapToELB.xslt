<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output omit-xml-declaration="yes" />
  <xsl:param name="CreatedDateTime" />
  <xsl:template match="/">
    <ELB>
      <CreatedDateTime><xsl:value-of select="$CreatedDateTime" /></CreatedDateTime>
      <Rows />
    </ELB>
  </xsl:template>
</xsl:stylesheet>
