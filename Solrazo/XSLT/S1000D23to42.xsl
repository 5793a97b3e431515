<?xml version="1.0" encoding="utf-8"?>
<!--
  S1000D23to42.xsl: an issue 2.3 data module, as S1000DTagging writes it, to issue 4.2.
  Applied by XSLTConvert.convert23To42 (GlobalVars.pathTo42XSLT) with the parameter "schema"
  (the module's dtd: "descriptive" or "procedural"). The output is in no namespace; empty
  requirement groups are left empty for XSLTConvert.RunFinalOperations to fill, and the 4.x
  structures of a new procedural DM and the header values are put in afterwards by S1000DTagging.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">

  <xsl:param name="schema"/>
  <xsl:output method="xml" encoding="utf-8" indent="yes"/>
  <xsl:strip-space elements="dmodule idstatus dmaddres dmc avee dmtitle status content descript proced prelreqs mainfunc closereqs reqconds reqcondm supequip supeqli supequi supplies supplyli supply spares sparesli spare identno safety safecond para0 subpara1 subpara2 subpara3 subpara4 step1 step2 step3 step4 step5 step6 step7 table tgroup thead tbody row entry figure legend warning caution note randlist seqlist refdm"/>

  <xsl:template match="/dmodule">
    <dmodule>
      <xsl:attribute name="xsi:noNamespaceSchemaLocation" namespace="http://www.w3.org/2001/XMLSchema-instance">
        <xsl:text>http://www.s1000d.org/S1000D_4-2/xml_schema_flat/</xsl:text>
        <xsl:choose>
          <xsl:when test="$schema = 'procedural'">proced.xsd</xsl:when>
          <xsl:otherwise>descript.xsd</xsl:otherwise>
        </xsl:choose>
      </xsl:attribute>
      <xsl:apply-templates select="idstatus"/>
      <content>
        <xsl:apply-templates select="content/descript | content/proced"/>
      </content>
    </dmodule>
  </xsl:template>

  <!-- Identification and status -->
  <xsl:template match="idstatus">
    <identAndStatusSection>
      <dmAddress>
        <dmIdent>
          <xsl:apply-templates select="dmaddres/dmc/avee" mode="dmCode"/>
          <language languageIsoCode="{dmaddres/language/@language}" countryIsoCode="{dmaddres/language/@country}"/>
          <issueInfo issueNumber="{dmaddres/issno/@issno}" inWork="{dmaddres/issno/@inwork}"/>
        </dmIdent>
        <dmAddressItems>
          <issueDate year="{dmaddres/issdate/@year}" month="{dmaddres/issdate/@month}" day="{dmaddres/issdate/@day}"/>
          <dmTitle>
            <techName><xsl:value-of select="normalize-space(dmaddres/dmtitle/techname)"/></techName>
            <infoName><xsl:value-of select="normalize-space(dmaddres/dmtitle/infoname)"/></infoName>
          </dmTitle>
        </dmAddressItems>
      </dmAddress>
      <dmStatus issueType="new">
        <security securityClassification="{status/security/@class}"/>
        <responsiblePartnerCompany enterpriseCode="{normalize-space(status/rpc)}"/>
        <originator enterpriseCode="{normalize-space(status/orig)}"/>
        <applic>
          <displayText>
            <simplePara>All</simplePara>
          </displayText>
        </applic>
        <brexDmRef>
          <dmRef>
            <dmRefIdent>
              <xsl:apply-templates select="status/brexref/refdm/avee" mode="dmCode"/>
            </dmRefIdent>
          </dmRef>
        </brexDmRef>
        <qualityAssurance>
          <unverified/>
        </qualityAssurance>
      </dmStatus>
    </identAndStatusSection>
  </xsl:template>

  <xsl:template match="avee" mode="dmCode">
    <dmCode modelIdentCode="{normalize-space(modelic)}" systemDiffCode="{normalize-space(sdc)}"
            systemCode="{normalize-space(chapnum)}" subSystemCode="{normalize-space(section)}"
            subSubSystemCode="{normalize-space(subsect)}" assyCode="{normalize-space(subject)}"
            disassyCode="{normalize-space(discode)}" disassyCodeVariant="{normalize-space(discodev)}"
            infoCode="{normalize-space(incode)}" infoCodeVariant="{normalize-space(incodev)}"
            itemLocationCode="{normalize-space(itemloc)}"/>
  </xsl:template>

  <!-- Descriptive -->
  <xsl:template match="descript">
    <description>
      <xsl:apply-templates/>
    </description>
  </xsl:template>

  <xsl:template match="para0 | subpara1 | subpara2 | subpara3 | subpara4">
    <levelledPara>
      <xsl:apply-templates select="@id | node()"/>
    </levelledPara>
  </xsl:template>

  <!-- Procedural -->
  <xsl:template match="proced">
    <procedure>
      <xsl:apply-templates select="prelreqs"/>
      <mainProcedure>
        <xsl:apply-templates select="mainfunc/*"/>
      </mainProcedure>
      <closeRqmts>
        <xsl:apply-templates select="closereqs/reqconds"/>
      </closeRqmts>
    </procedure>
  </xsl:template>

  <xsl:template match="prelreqs">
    <preliminaryRqmts>
      <xsl:apply-templates select="reqconds"/>
      <reqSupportEquips>
        <xsl:apply-templates select="supequip/supeqli"/>
      </reqSupportEquips>
      <reqSupplies>
        <xsl:apply-templates select="supplies/supplyli"/>
      </reqSupplies>
      <reqSpares>
        <xsl:apply-templates select="spares/sparesli"/>
      </reqSpares>
      <reqSafety>
        <xsl:apply-templates select="safety/safecond"/>
      </reqSafety>
    </preliminaryRqmts>
  </xsl:template>

  <xsl:template match="reqconds">
    <reqCondGroup>
      <xsl:apply-templates select="reqcond | reqcondm"/>
    </reqCondGroup>
  </xsl:template>

  <xsl:template match="reqconds/reqcond">
    <reqCondNoRef>
      <reqCond><xsl:apply-templates/></reqCond>
    </reqCondNoRef>
  </xsl:template>

  <xsl:template match="reqcondm">
    <reqCondDm>
      <reqCond><xsl:apply-templates select="reqcond/node()"/></reqCond>
      <xsl:apply-templates select="refdm"/>
    </reqCondDm>
  </xsl:template>

  <xsl:template match="supeqli">
    <supportEquipDescrGroup>
      <xsl:for-each select="supequi">
        <supportEquipDescr><xsl:call-template name="resource"/></supportEquipDescr>
      </xsl:for-each>
    </supportEquipDescrGroup>
  </xsl:template>

  <xsl:template match="supplyli">
    <supplyDescrGroup>
      <xsl:for-each select="supply">
        <supplyDescr><xsl:call-template name="resource"/></supplyDescr>
      </xsl:for-each>
    </supplyDescrGroup>
  </xsl:template>

  <xsl:template match="sparesli">
    <spareDescrGroup>
      <xsl:for-each select="spare">
        <spareDescr><xsl:call-template name="resource"/></spareDescr>
      </xsl:for-each>
    </spareDescrGroup>
  </xsl:template>

  <xsl:template name="resource">
    <xsl:apply-templates select="@id"/>
    <name><xsl:value-of select="nomen"/></name>
    <identNumber>
      <manufacturerCode><xsl:value-of select="identno/mfc"/></manufacturerCode>
      <partAndSerialNumber>
        <partNumber><xsl:value-of select="identno/pnr"/></partNumber>
      </partAndSerialNumber>
    </identNumber>
    <reqQuantity><xsl:value-of select="qty"/></reqQuantity>
  </xsl:template>

  <xsl:template match="safecond">
    <safetyRqmts>
      <xsl:apply-templates select="warning | caution | note"/>
    </safetyRqmts>
  </xsl:template>

  <xsl:template match="step1 | step2 | step3 | step4 | step5 | step6 | step7">
    <proceduralStep>
      <xsl:apply-templates select="@id | node()"/>
    </proceduralStep>
  </xsl:template>

  <!-- Common content -->
  <xsl:template match="warning | caution">
    <xsl:element name="{local-name()}">
      <xsl:for-each select="para">
        <warningAndCautionPara><xsl:apply-templates/></warningAndCautionPara>
      </xsl:for-each>
    </xsl:element>
  </xsl:template>

  <xsl:template match="note">
    <note>
      <xsl:for-each select="para">
        <notePara><xsl:apply-templates/></notePara>
      </xsl:for-each>
    </note>
  </xsl:template>

  <xsl:template match="randlist">
    <randomList>
      <xsl:apply-templates select="item"/>
    </randomList>
  </xsl:template>

  <xsl:template match="seqlist">
    <sequentialList>
      <xsl:apply-templates select="item"/>
    </sequentialList>
  </xsl:template>

  <xsl:template match="item">
    <listItem>
      <para><xsl:apply-templates/></para>
    </listItem>
  </xsl:template>

  <xsl:template match="graphic">
    <graphic infoEntityIdent="{@boardno}"/>
  </xsl:template>

  <xsl:template match="xref">
    <internalRef internalRefId="{@xrefid}">
      <xsl:attribute name="internalRefTargetType">
        <xsl:choose>
          <xsl:when test="@xidtype = 'figure'">irtt01</xsl:when>
          <xsl:when test="@xidtype = 'table'">irtt02</xsl:when>
          <xsl:when test="@xidtype = 'supply'">irtt04</xsl:when>
          <xsl:when test="@xidtype = 'supequip'">irtt05</xsl:when>
          <xsl:when test="@xidtype = 'spares'">irtt06</xsl:when>
          <xsl:when test="@xidtype = 'para'">irtt07</xsl:when>
          <xsl:when test="@xidtype = 'step'">irtt08</xsl:when>
          <xsl:otherwise>irtt01</xsl:otherwise>
        </xsl:choose>
      </xsl:attribute>
    </internalRef>
  </xsl:template>

  <xsl:template match="refdm">
    <dmRef>
      <dmRefIdent>
        <xsl:apply-templates select="avee" mode="dmCode"/>
      </dmRefIdent>
    </dmRef>
  </xsl:template>

  <!-- 2.3 emphasis@emph (em01 bold, em02 italic) is 4.2 emphasis@emphasisType. -->
  <xsl:template match="emphasis/@emph">
    <xsl:attribute name="emphasisType">
      <xsl:value-of select="."/>
    </xsl:attribute>
  </xsl:template>

  <!-- Everything else (title, para, figure, legend, table, tgroup, thead, tbody, row, entry,
       emphasis) keeps its name and attributes, in no namespace. -->
  <xsl:template match="*">
    <xsl:element name="{local-name()}">
      <xsl:apply-templates select="@* | node()"/>
    </xsl:element>
  </xsl:template>

  <xsl:template match="@*">
    <xsl:attribute name="{local-name()}">
      <xsl:value-of select="."/>
    </xsl:attribute>
  </xsl:template>

</xsl:stylesheet>
