using System;
using System.Xml;

namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {

        /// <summary>
        /// Classe que contém funções que o ERP utiliza para obter informação do ficheiro runtime.config
        /// </summary>
        public partial class PltRuntimeConfig
        {
            /// <summary>
            /// Retorna informação do ficheiro runtime.config da Primavera ou ValorDefault.
            /// </summary>
            /// <param name="strVersao">Versão do Primavera (p.ex.: 800)</param>
            /// <param name="strLinha">Linha da aplicação, utilizar o código que o nó Primavera.exe.config utiliza para escrever/ler o registry. (p.ex.: MOAB, COMERCIAL, MOAI etc.)  Para 920 utilizar Cad.GetLinePRIv8/Comp.GetLinePRIv8. </param>
            /// <param name="strInstancia">Comp.GetInstance() ou Cad.Instance()</param>
            /// <param name="strModulo">Caso esteja em Branco devolve informação geral do Instance, caso contrário devolve informação do módulo definido.</param>
            /// <param name="strPropriedade">O atributo para o qual se quer obter a informação</param>
            /// <param name="blnIgnoreError">Caso tenhamos algum erro, retornar o valor definido no parametro ValorDefault</param>
            /// <param name="blnProprIsChild">Caso esteja em ligado devolve o Child Node cujo Name = strPropriedade; caso contrário devolve o Attributo cujo Name = strPropriedade.</param>
            /// <param name="ValorDefault">Valor a retornar em caso de erro ou valores a blank.</param>
            /// <returns>Texto relativo á propriedade pedida do ficheiro runtime.config</returns>
            public static T ReturnValue<T>(string strVersao, string strLinha, string strInstancia, string strModulo, string strPropriedade, bool blnIgnoreError, bool blnProprIsChild, T ValorDefault)
            {

                //A linha no ficheiro runtime.config está definida sempre em MAIÚSCULAS
                strVersao = Conv.FStr(strVersao).ToUpper();
                // Every key below is upper-cased so that each later comparison with an upper-cased
                // XML name or attribute is case-insensitive; strModulo may stay empty, and an
                // empty strModulo selects the instance-level lookup.
                strLinha = Conv.FStr(strLinha).ToUpper();
                strInstancia = Conv.FStr(strInstancia).ToUpper();
                strModulo = Conv.FStr(strModulo).ToUpper();
                strPropriedade = Conv.FStr(strPropriedade).ToUpper();

                //Check se fornecida info necessária
                if ((strVersao).Length == 0) throw new ExpectedException(string.Format(UserMsg.RES_CHK_EMPTY_FIELD, UserMsg.RES_PRI_VERSION));
                if ((strLinha).Length == 0) throw new ExpectedException(string.Format(UserMsg.RES_CHK_EMPTY_FIELD, UserMsg.RES_PRI_LINE));
                if ((strInstancia).Length == 0) throw new ExpectedException(string.Format(UserMsg.RES_CHK_EMPTY_FIELD, UserMsg.RES_INSTANCE_PRI));
                if ((strPropriedade).Length == 0) throw new ExpectedException(string.Format(UserMsg.RES_CHK_EMPTY_FIELD, UserMsg.RES_PROPERTY));

                //Var auxiliar
                string strPropriedadeMAIUS = strPropriedade.ToUpper();

                // Both catch blocks apply blnIgnoreError the same way, so with it set any failure,
                // including a missing file or bad XML, comes back as ValorDefault.
                try
                {
                    string pathPRI = ComputePathPrimaveraApl(strVersao, strLinha, true);

                    // For version 100 and module ADM, the application path is answered from the
                    // computed folder without opening runtime.config.
                    if (strVersao == "100" && strModulo == "ADM")
                    {
                        if (strPropriedadeMAIUS == "PERCURSOAPL" || strPropriedadeMAIUS == "ApplicationPath".ToUpper())
                        {
                            // The boxing cast only succeeds when T is string; any other T throws
                            // InvalidCastException here, which then falls under the blnIgnoreError
                            // rule.
                            return (T)(object)pathPRI;
                        }
                    }

                    //Compute Primavera Configuration file path and name
                    string strPathConfigFile = Path.Make(pathPRI) + "runtime.config";

                    //Check se existe config file
                    if (!File.Exists(strPathConfigFile))
                    {
                        throw new ExpectedException(string.Format(UserMsg.RES_CHK_FILE_NOT_EXISTS, strPathConfigFile));
                    }

                    //Open config File
                    XmlDocument xmlPrimaveraConfigFile = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched while loading.
                    xmlPrimaveraConfigFile.XmlResolver = null;
                    xmlPrimaveraConfigFile.Load(strPathConfigFile);

                    if (!xmlPrimaveraConfigFile.HasChildNodes)
                    {
                        throw new ExpectedException("O Ficheiro runtime.config não tem Child Nodes.");
                    }

                    XmlNode nodePrimavera = xmlPrimaveraConfigFile.FirstChild;
                    if (nodePrimavera == null)
                    {
                        throw new ExpectedException(string.Format(UserMsg.RES_CHK_XML_FILE_STRUCT, "<RuntimeConfiguration..."));
                    }
                    else
                    {
                        //a struct do xml não tem apenas Version, tem <xml version="1.0" encoding="utf-8" />...
                        if (nodePrimavera.Name.ToUpper() == "xml".ToUpper())
                        {
                            // Skips the XML declaration, so the root may come either first or
                            // right after it.
                            nodePrimavera = nodePrimavera.NextSibling;
                        }

                        if (nodePrimavera == null || nodePrimavera.Name.ToUpper() != "RuntimeConfiguration".ToUpper())
                        {
                            throw new ExpectedException(string.Format(UserMsg.RES_CHK_XML_FILE_STRUCT, "<RuntimeConfiguration..."));
                        }
                    }

                    //RuntimeConfiguration.PlatformTypes n
                    XmlNodeList nodeListPlatformTypes = nodePrimavera.SelectNodes("descendant::PlatformTypes");

                    // Exactly one PlatformTypes element anywhere below the root is required; none
                    // or several is a structure error.
                    if (nodeListPlatformTypes == null || nodeListPlatformTypes.Count != 1)
                    {
                        throw new ExpectedException(string.Format(UserMsg.RES_CHK_XML_FILE_STRUCT, "<RuntimeConfiguration...><PlatformTypes>"));
                    }

                    XmlNode nodePlatformTypes = nodeListPlatformTypes[0];
                    var RegKey = ComputeRegKey(strVersao, strLinha);
                    XmlNode nodePlatformType = null;

                    // The loop has no break, so when several PlatformType nodes share the RegKey
                    // the last one wins. Every element child must carry a RegKey, and one without it
                    // aborts the search even after a match.
                    foreach (XmlNode nodeChild in nodePlatformTypes.ChildNodes)
                    {
                        if (nodeChild.NodeType != XmlNodeType.Element) continue;
                        //obter Attribute RegKey deste Child Node para comparação ao strLinha.
                        string strRegKey = "";
                        foreach (XmlAttribute nodeAtrib in nodeChild.Attributes)
                        {
                            if (nodeAtrib.Name.ToUpper() == "RegKey".ToUpper())
                            {
                                strRegKey = nodeAtrib.Value;
                            }
                        }

                        if (strRegKey.Length == 0)
                        {
                            throw new ExpectedException(string.Format("O nó [{0}] do XML não tem o Atributo [{1}].", nodeChild.Name, "RegKEy"));
                        }

                        // This comparison is case-sensitive, unlike the others, because RegKey is
                        // matched exactly as ComputeRegKey returns it.
                        if (strRegKey == RegKey)
                        {
                            nodePlatformType = nodeChild;
                        }
                    }

                    if (nodePlatformType == null)
                    {
                        throw new ExpectedException(string.Format("Ficheiro runtime.config não tem uma Platforma: ProductLine=[{0}], ComponentsVersion=[{1}]", strLinha, strVersao));
                    }

                    //RuntimeConfiguration.PlatformTypes.PlatformType.Instances
                    XmlNode nodeInstances = nodePlatformType.FirstChild;
                    if (nodeInstances == null || nodeInstances.Name.ToUpper() != "Instances".ToUpper())
                    {
                        throw new ExpectedException(string.Format(UserMsg.RES_CHK_XML_FILE_STRUCT, "<RuntimeConfiguration...><PlatformTypes><PlatformType...><Instances>"));
                    }

                    //Find instance
                    XmlNode nodeInstance = null;
                    foreach (XmlNode nodeChild in nodeInstances.ChildNodes)
                    {
                        if (nodeChild.NodeType != XmlNodeType.Element) continue;
                        //Find atributte Name in Child Node
                        string strNameAtrib = "";
                        foreach (XmlAttribute nodeAtrib in nodeChild.Attributes)
                        {
                            if (nodeAtrib.Name.ToUpper() == "Name".ToUpper())
                            {
                                strNameAtrib = nodeAtrib.Value;
                                break;
                            }
                        }

                        if (strNameAtrib.Length == 0)
                        {
                            throw new ExpectedException(string.Format("O nó [{0}] do XML não tem o(s) Atributo(s) [{1}].", nodeChild.Name, "Name"));
                        }

                        // The first instance whose Name matches wins; a child with no Name before
                        // the match throws.
                        if (strNameAtrib.ToUpper() == strInstancia)
                        {
                            nodeInstance = nodeChild;
                            break;
                        }
                    }

                    if (nodeInstance == null)
                    {
                        throw new ExpectedException(string.Format("Ficheiro runtime.config não tem uma Instance: Instance=[{0}]", strInstancia));
                    }

                    //Não foi indicado um módulo, devolver directamente as propriedades desta instance
                    if (strModulo.Length == 0)
                    {
                        // Without a module, the property is read as a child element of the
                        // instance, and blnProprIsChild is ignored.
                        foreach (XmlNode nodeChild in nodeInstance.ChildNodes)
                        {
                            if (nodeChild.Name.ToUpper() == strPropriedade)
                            {
                                return (T)(object)Conv.FStr(nodeChild.InnerText);
                            }
                        }

                        throw new ExpectedException(string.Format("O nó [{0}] do XML não tem a Propriedade [{1}].", nodeInstance.Name, strPropriedade));
                    }

                    //Foi indicado um módulo, encontrar Module com ChileNode Abbreviation == strAbr
                    XmlNode nodeModule = null;
                    // Only children named Module are inspected; the first one with a matching
                    // Abbreviation is used, and a Module lacking Abbreviation before the match
                    // throws.
                    foreach (XmlNode nodeChild in nodeInstance.ChildNodes)
                    {
                        if (nodeChild.Name.ToUpper() == "Module".ToUpper())
                        {
                            string strAbreviationAtrib = "";
                            foreach (XmlAttribute nodeAttrib in nodeChild.Attributes)
                            {
                                if (nodeAttrib.Name.ToUpper() == "Abbreviation".ToUpper())
                                {
                                    strAbreviationAtrib = nodeAttrib.Value;
                                    break;
                                }
                            }

                            if (strAbreviationAtrib.Length == 0)
                            {
                                throw new ExpectedException(string.Format("O nó [{0}] do XML não tem o(s) Atributo(s) [{1}].", nodeChild.Name, "Abbreviation"));
                            }

                            if (strAbreviationAtrib.ToUpper() == strModulo)
                            {
                                nodeModule = nodeChild;
                                break;
                            }
                        }
                    }

                    if (nodeModule == null)
                    {
                        throw new ExpectedException(string.Format("Ficheiro runtime.config não tem um Module: Module=[{0}]", strModulo));
                    }

                    //Devolver o valor da propriedade:
                    if (blnProprIsChild)
                    {
                        foreach (XmlNode nodeChild in nodeModule.ChildNodes)
                        {
                            if (nodeChild.Name.ToUpper() == strPropriedade)
                            {
                                return (T)(object)Conv.FStr(nodeChild.InnerText);
                            }
                        }

                        throw new ExpectedException(string.Format("O nó [{0}] do XML não tem a Propriedade [{1}].", nodeInstance.Name, strPropriedade));
                    }
                    else
                    {
                        foreach (XmlAttribute nodeAtrib in nodeModule.Attributes)
                        {
                            if (nodeAtrib.Name.ToUpper() == strPropriedade)
                            {
                                // For an attribute, InnerText is the attribute value.
                                return (T)(object)Conv.FStr(nodeAtrib.InnerText);
                            }
                        }

                        throw new ExpectedException(string.Format("O nó [{0}] do XML não tem o Atributo [{1}].", nodeInstance.Name, strPropriedade));
                    }
                }
                catch (ExpectedException ex_exp)
                {
                    if (blnIgnoreError) return ValorDefault;
                    // Rethrowing with "throw ex" resets the stack trace to this method.
                    throw ex_exp;
                }
                catch (Exception ex)
                {
                    if (blnIgnoreError) return ValorDefault;
                    throw ex;
                }
            }			
        }
    }
}
