using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using LanvoRo;
using TalmeRex;
using Aspose.Words;
using Aspose.Words.Fields;
using Aspose.Words.MailMerging;
using Aspose.Words.Replacing;
using Aspose.Words.Settings;
using Aspose.Words.Tables;
using System.Text.RegularExpressions;

namespace MelvoRix.Word
{
    /// <summary>
    /// Represent a PRIDALIN word document. It contains the document, the PRIDALIN sections of the document and other data the document needs
    /// </summary>
    internal class PridalinWordDocument
    {
        /// <summary>
        /// Marker text of the region that collects fields outside any TableStart region; it is long
        /// and full of symbols so that no real merge field name can equal it.
        /// </summary>
        private const string UNNAMED_REGION_TEXT = "UNNAMED_REGION#####%%%%%%%%%%%%~~~~~~$$$$***&&&";

        /// <summary>
        /// Gets or sets the path of the original document, has not PRIDALIN included files merged in
        /// </summary>
        /// <value>
        /// The path.
        /// </value>
        public string Path { get; private set; }

        /// <summary>
        /// Gets or sets original document file information
        /// </summary>
        /// <value>
        /// The file information.
        /// </value>
        public PridalinFileInfo FileInfo { get; private set; }

        /// <summary>
        /// Gets or sets pridalin included file information
        /// </summary>
        /// <value>
        /// The pridalin included files information.
        /// </value>
        public List<PridalinFileInfo> PridalinIncludeFilesInfo { get; private set; }

        /// <summary>
        /// Gets or sets the document.
        /// </summary>
        /// <value>
        /// The document.
        /// </value>
        public Document Document { get; private set; }

        /// <summary>
        /// Gets or sets the regions.
        /// </summary>
        /// <value>
        /// The regions.
        /// </value>
        public List<PridalinWordDocumentRegion> Regions { get; private set; }

        /// <summary>
        /// The document has un PRIDALIN regions, collect those regions here
        /// </summary>
        /// <value>
        /// The un named region.
        /// </value>
        public PridalinWordDocumentRegion UnNamedRegion { get; private set; }

        /// <summary>
        /// The root of the relationnal model
        /// </summary>
        /// <value>
        /// The TT server root.
        /// </value>
        public TalmeRex.TTServerDataModel TTServerRoot { get; private set; }

        /// <summary>
        /// The path to the TT server relational model in a xml file
        /// </summary>
        /// <value>
        /// The pridalin relationnal model path.
        /// </value>
        public string RelationalModelPath { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether [ignore missing TTqueries].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [ignore missing TTqueries]; otherwise, <c>false</c>.
        /// </value>
        public bool IgnoreMissingTTqueries { get; private set; }

        /// <summary>
        /// Gets or sets the part of the data for this document
        /// </summary>
        /// <value>
        /// The data set.
        /// </value>
        public DataSet DataSet { get; private set; }

        public bool RootAndFieldsReLoaded { get; set; }

        private bool DoRemoveTablesRowsWithToken { get; set; }

        public bool HasFieldPage { get; set; }

        public bool HasFieldNumPages { get; set; }

        #region Copy Constructor

        /// <summary>
        /// copy Constructor only used to create/clone document that have already been executed with database
        /// </summary>
        /// <param name="source">The source.</param>
        public PridalinWordDocument(PridalinWordDocument source)
        {
            RootAndFieldsReLoaded = false;
            var license = new License();
            license.SetLicense("Aspose.Total.lic");

            Path = source.Path;
            FileInfo = new PridalinFileInfo(source.FileInfo);

            PridalinIncludeFilesInfo = new List<PridalinFileInfo>();

            if (source.PridalinIncludeFilesInfo != null)
            {
                foreach (var fi in source.PridalinIncludeFilesInfo)
                {
                    PridalinIncludeFilesInfo.Add(new PridalinFileInfo(fi));
                }
            }

            // The document is cloned so that a merge on this copy never changes the source's node
            // tree; the copy must be taken before regions are re-analysed on it.
            Document = source.Document.Clone();
            DoRemoveTablesRowsWithToken = source.DoRemoveTablesRowsWithToken;

            Regions = new List<PridalinWordDocumentRegion>(source.Regions.Count);

            PridalinWordDocumentRegion r2;

            foreach (PridalinWordDocumentRegion r1 in source.Regions)
            {
                r2 = new PridalinWordDocumentRegion(r1);
                Regions.Add(r2);

                // Regions cloned from the source keep their RegionText, so the region whose text
                // equals UNNAMED_REGION_TEXT becomes UnNamedRegion again; without this match the
                // copy would merge with UnNamedRegion null and skip the plain merge pass.
                if (r2.RegionText != null)
                    if (r2.RegionText == UNNAMED_REGION_TEXT)
                        UnNamedRegion = r2;
            }

            RelationalModelPath = source.RelationalModelPath;
            IgnoreMissingTTqueries = source.IgnoreMissingTTqueries;

            HasFieldPage = source.HasFieldPage;
            HasFieldNumPages = source.HasFieldNumPages;

            // Passing true keeps the copied regions and fields unless the relational model file is
            // reported dirty; only then is AnalyseFields run again, on the cloned Document, and
            // RootAndFieldsReLoaded set.
            LoadRootAndFields(true);
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PridalinWordDocument"/> class.
        /// </summary>
        /// <param name="documentPath">The document path.</param>
        /// <param name="relationalModelPath">The pridalin relational model path.</param>
        /// <param name="ignoreMissingTTqueries">if set to <c>true</c> [ignore missing TTqueries].</param>
        public PridalinWordDocument(string documentPath, string relationalModelPath, bool ignoreMissingTTqueries = false)
        {
            RootAndFieldsReLoaded = false;
            var license = new License();
            license.SetLicense("Aspose.Total.lic");

            Path = documentPath;
            FileInfo = new PridalinFileInfo(documentPath);
            Document = new Document(Path);

            LoadPridalinIncludedFiles();

            RelationalModelPath = relationalModelPath;
            IgnoreMissingTTqueries = ignoreMissingTTqueries;

            LoadRootAndFields(false);
        }

        #region Private methods

        private void LoadPridalinIncludedFiles()
        {
            PridalinIncludeFilesInfo = new List<PridalinFileInfo>();
            // le constructeur merge les fichiers inclus dans le présent fichier.
            var includeDocument = new PridalinWordDocumentIncludeDoc(this);
        }


        ///<summary>
        /// Charge le modèle relationnel, récupère toutes les zones/requêtes et balises présentes dans le document ainsi que les relations entre requêtes (requêtes filles)
        ///</summary>
        private void LoadRootAndFields(bool fromCopyConstructor)
        {
            // IsDirty is read before GetTTServerModel, because getting the model may reload it;
            // checking afterwards could hide a change from the copy constructor.
            bool relationalModelModified = PridalinTTServerModelFactory.IsDirty(RelationalModelPath);
            TTServerRoot = PridalinTTServerModelFactory.GetTTServerModel(RelationalModelPath).TTServerRoot;

            // A new document always analyses its fields; a copy re-analyses only when the model
            // changed, since its regions were already built from the same template.
            if (!fromCopyConstructor || relationalModelModified)
            {
                // charge les zones et leurs requêtes ainsi que les champs dans les zones. 
                AnalyseFields(IgnoreMissingTTqueries);
                RootAndFieldsReLoaded = true;
            }
        }

        // Unlock any locked merge fields.
        //  Fields are locked as a result of selecting the ‘Update fields’ option upon mail merge;
        //  This means that the source data in the main document will not update once the mail merge is complete.
        //  Unlocking the fields before mail merge permits data from an updated data source to be passed into the main document.
        private void UnlockMergeFields()
        {
            UnlockMergeField(Document);
        }

        private void UnlockMergeField(CompositeNode parentNode)
        {
            for (var node = parentNode.FirstChild; node != null; node = node.NextSibling)
            {
                var nodeType = node.NodeType;
                if (nodeType == NodeType.FieldStart)
                {
                    var fieldStart = (FieldStart)node;

                    switch (fieldStart.FieldType)
                    {
                        case FieldType.FieldMergeField:
                            if (fieldStart.IsLocked)
                            {
                                fieldStart.IsLocked = false;
                            }

                            break;
                        case FieldType.FieldNumPages:
                        case FieldType.FieldPage:
                            // PAGE and NUMPAGES fields are locked here so that field updates
                            // during the mail merge leave them alone; PatchMajNumPageFields
                            // unlocks and updates them after the merge.
                            fieldStart.IsLocked = true;

                            break;
                    }
                }

                // Recursion walks the whole node tree depth first, so merge fields in tables,
                // headers and footers are reached too.
                if (node.IsComposite)
                    UnlockMergeField((CompositeNode)node);
            }

        }


        private void ReplaceIllegalCharactersInMergeFields()
        {
            NodeCollection fieldStarts = Document.GetChildNodes(NodeType.FieldStart, true);

            foreach (FieldStart fieldStart in fieldStarts)
            {
                // We are interested only in MERGEFIELDs.
                if (fieldStart.FieldType.Equals(FieldType.FieldMergeField))
                {
                    // To make things easier convert the start node to the merge field object, this way we don't have to
                    // worry about dealing with the field code ourselves.
                    MergeField mergeField = new MergeField(fieldStart);

                    // Only region start fields are renamed; a plain field with an unsafe name
                    // keeps it here.
                    if (mergeField.Name.CaseInsenzitiveContains("TableStart:", StringComparison.OrdinalIgnoreCase))
                    {
                        if (!PridalinWordField.FieldNameIsSafe(mergeField.Name))
                        {
                            string newMergeFieldName = PridalinWordField.GetSafeMergeFieldName(mergeField.Name);
                            // The old and new names are written to the console to trace renamed
                            // region starts.
                            Console.WriteLine("Field name {0} replacee with {1}", mergeField.Name, newMergeFieldName);
                            mergeField.Name = newMergeFieldName;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Soumet des requêtes à la base de données. 
        ///         ///Pour chaque zone, identifie les champs personnalisés,
        ///         soit champs dont a nom a été défini par l'utilisateur par exemple : ##TableStart:MaZone/MonNouveauNominMergeField,
        ///         pour chaque zone on stocke le nom de la zone, la requête, le descripteur de colonne ainsi que le descripteur bookmark associés 
        /// :  PridalinWordDocumentRegion => PridalinWordDocumentQuery => PridalinWordField, pour chaque PridalinWordField on conserve le nom du bookmark, le type de valeur ainsi que une liste de formatages s'il y en a.
        /// Définit également les relations entre zones dans les requêtes filles.
        /// Enfin execute les champs par régions, réajuste les tailles des tableaux ainsi que les autres attributs.
        /// </summary>
        /// <param name="ignoreMissingTTqueries">If set to <c>true</c> [ignore missing TTqueries].</param>
        private void AnalyseFields(bool ignoreMissingTTqueries)
        {
            string regionName;
            bool isRegionStart, isRegionEnd;
            PridalinWordDocumentRegion currentRegion;
            PridalinWordDocumentQuery tTQuery;
            PridalinWordField wordField;

            CaseInsenzitiveStringDictionary<string> fieldsNamesToChange = new CaseInsenzitiveStringDictionary<string>();

            //pridalin-sections                
            Regions = new List<PridalinWordDocumentRegion>();
            //################################ Note #######################################
            // on présente toujours une zone non nommée sans requête, qui sera utilisée pour tous les champs
            // qui ne sont pas dans une zone TABLESTART. Si elle ne contient pas de zone on
            // la supprimera.
            //################################ Note #######################################
            var unNamedRegion = new PridalinWordDocumentRegion()
            {
                IsChildRegion = false,
                ParentRegionText = null,
                RegionText = UNNAMED_REGION_TEXT,
                RegionName = ""
            };
            Regions.Add(unNamedRegion);

            var regionStack = new Stack<PridalinWordDocumentRegion>();

            //unlock fields and ReplaceIllegalCharactersInMergeFields protected with word passwords
            // things like : TableStart/Région-nom ==> TableStart/Region_nom
            ReplaceIllegalCharactersInMergeFields();
            // Merge fields must be unlocked before the merge or the mail merge would not refresh
            // them; PAGE and NUMPAGES get locked in the same pass.
            UnlockMergeFields();

            //récupère les champs de fusion du document dans l'ordre du document. Ce sera un tableau à deux dimensions.
            // attention si le nom contient "/" ou "." ou " " il faut le mettre entre crochet => [<nom avec point>].
            // pour chaque champ on a son identifiant (position dans le tableau) et le nom du champ.
            string[] fieldNames = Document.MailMerge.GetFieldNames();

            //pour chaque champs on extrait ses données .
            foreach (string fieldName in fieldNames)
            {
                // A field name can be both start and end only in theory; start is tested first and
                // wins.
                isRegionStart = fieldName.CaseInsenzitiveContains("TableStart:", StringComparison.OrdinalIgnoreCase);
                isRegionEnd = fieldName.CaseInsenzitiveContains("TableEnd:", StringComparison.OrdinalIgnoreCase);
                if (isRegionStart)
                {
                    //CL20140509 Note : il peut y avoir des erreurs de nommage du type TableStart/ ou TableStart :
                    // donc l'enumération du type LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR sera levée
                    regionName = fieldName.Replace("TableStart:", "");

                    // "TableStart:" with nothing after it gives an empty name, which is rejected.
                    if (regionName.Length == 0)
                        throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR, "Word section name can't be empty!");

                    currentRegion = new PridalinWordDocumentRegion()
                    {
                        RegionText = fieldName,
                        ParentRegionText = regionStack.Count > 0 ? regionStack.Peek().RegionText : null
                    }; //CL20140401

                    List<string> regionFilterSortFields = new List<string>();

                    // Parses the query key, unique id, Filter, OrderBy and Limit from the region
                    // name and collects the fields used in filter and sort, so they can be added
                    // to the query below.
                    ParseRegionTokens(currentRegion, fieldsNamesToChange, regionFilterSortFields);

                    //<- recherche de la query équivalent dans le model.
                    //   comme pour les zones on a défini leur position (en fonction de leur position dans le document du haut vers le bas) 
                    //   dans la hierarchie de la model, par recherche cela nous permet de retrouver les requetes qui ne sont pas définies
                    //            ainsi que leur position dans la hierarchie.
                    tTQuery = GetTTQuery(TTServerRoot.Queries, currentRegion.QueryKey, null);

                    // A missing query is allowed only when ignoreMissingTTqueries is true; the
                    // region is still pushed so its TableEnd pops the right entry.
                    if (tTQuery == null)
                    {
                        if (!ignoreMissingTTqueries)
                        {
                            throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR,
                                string.Format("TTQuery with key {0} is missing", currentRegion.RegionText));
                        }
                    }
                    else
                    {
                        //restaure les champs du document.
                        //important dans le point parent : les champs doivent hériter de la seule zone dont ils dépendent : cette relation dépend de  EstEnfant/parent (marche pour les requetes querie.
                        foreach (string fieldNameX in regionFilterSortFields)
                        {
                            wordField = new PridalinWordField(fieldNameX);
                            tTQuery.AddWordField(wordField);// ajoute les noms des champs qui sont dans les section avec filtres et sort
                        }
                    }

                    if (tTQuery != null)
                        currentRegion.Queries.Add(tTQuery.Key, tTQuery);
                    regionStack.Push(currentRegion);
                    Regions.Add(currentRegion);
                }
                else if (isRegionEnd)
                {
                    // Pop assumes a matching TableStart; a TableEnd with none open makes Stack.Pop
                    // throw InvalidOperationException.
                    currentRegion = regionStack.Pop();
                }
                else
                {
                    wordField = new PridalinWordField(fieldName);
                    // Fields outside every region go to the unnamed region.
                    if (regionStack.Count > 0)
                        currentRegion = regionStack.Peek();
                    else
                        currentRegion = unNamedRegion;
                    //CL20140417 function feld
                    if (wordField.HasFunctionKey)
                    {
                        // Function field names have their dots replaced by pipes, e.g.
                        // "Sum.Amount" becomes "Sum|Amount", and the rename is recorded so the
                        // document field is changed to match.
                        var updatedFieldName = wordField.WordFullName.Replace(".", "|");

                        //     //CL20140626 cette ligne garantit que les fonction sumchilds.fieldname sont toujours retrouvés en connaissant la colonne de la gridview
                        if (!fieldsNamesToChange.ContainsKey(wordField.WordFullName))
                            fieldsNamesToChange.Add(wordField.WordFullName, updatedFieldName);
                        wordField.WordFullName = updatedFieldName;

                        Dictionary<string, PridalinWordField> dicRegionFunctionFields = null;

                        // Function fields are grouped by the region they refer to, and each full
                        // name is stored once per group.
                        if (currentRegion.FunctionFields.ContainsKey(wordField.RegionName))
                        {
                            dicRegionFunctionFields = currentRegion.FunctionFields[wordField.RegionName];
                        }
                        else
                        {
                            dicRegionFunctionFields = new Dictionary<string, PridalinWordField>();
                            currentRegion.FunctionFields.Add(wordField.RegionName, dicRegionFunctionFields);
                        }

                        if (!dicRegionFunctionFields.ContainsKey(wordField.WordFullName))
                        {
                            dicRegionFunctionFields.Add(wordField.WordFullName, wordField);
                        }
                    }
                    else
                    {
                        // si c'est une région non référencé dans la zone courante on la recherche dans le model et on l'ajoute
                        // cela permet de partager des zones de différents documents.
                        if (!currentRegion.Queries.ContainsKey(wordField.QueryKey))
                        {
                            tTQuery = GetTTQuery(TTServerRoot.Queries, wordField.QueryKey, null);
                            // A missing query throws unless IgnoreMissingTTqueries is set; then
                            // the field is dropped.
                            if (tTQuery == null && !IgnoreMissingTTqueries)
                            {
                                throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR,
                                    string.Format("Query {0} for field {1} not found", wordField.QueryKey, wordField.WordFieldName));
                            }
                            if (tTQuery != null)
                            {
                                currentRegion.Queries.Add(tTQuery.Key, tTQuery);
                            }
                        }
                        else
                        {
                            tTQuery = currentRegion.Queries[wordField.QueryKey];
                        }

                        // add the field to the region queries when the region is explicitly defined in the document
                        // matching fields to tables sources.
                        if (tTQuery != null)
                        {
                            tTQuery.AddWordField(wordField);
                        }
                        // mapping word LinkedTables : test if the current field name ends with a valid Linked Tables Values field label  
                        // a valid LinkedTable Values Flied name is made of "_ltv". All other choice : "_P0id", "_P1id", "_P2id" do not raise foreign keys.
                        if (tTQuery != null && wordField.WordFullName.EndsWith(LinkedTableField.LINKED_TABLE_LABEL_FIELD, StringComparison.InvariantCultureIgnoreCase))
                        {
                            tTQuery.AddLinkedTableField(wordField.WordFullName);
                        }
                    }
                }
            }

            // Any region still on the stack has no TableEnd, which is rejected.
            if (regionStack.Count > 0)
            {
                throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR,
                    string.Format("Word section {0} not closed !", regionStack.Peek().RegionText));
            }


            //Peux arriver dans le cas où l'on a que des sections, alors la zone non nommée ne sert à rien, on la supprime.
            if (unNamedRegion.Queries.Count == 0)
            {
                Regions.Remove(unNamedRegion);
                UnNamedRegion = null;
            }
            //"sinon" on alimente la variable région non nommé (elle sera utilisée plus tard comme source principale de données (avant fusion avec les régions nommés également)
            else
            {
                UnNamedRegion = unNamedRegion;
                //les zones enfants doivent prendre comme parent la zone non nommée par défaut pour que l'on puisse faire les requête sur les zones nommées ayant des sous requête sur le document
                foreach (PridalinWordDocumentRegion y in Regions)
                {
                    // When the unnamed region is kept, every other top level region gets it as
                    // parent, so a relation from its queries to theirs can be built in
                    // ExecuteQueries.
                    if (!object.ReferenceEquals(unNamedRegion, y))
                    {
                        if (string.IsNullOrEmpty(y.ParentRegionText))
                        {
                            y.ParentRegionText = unNamedRegion.RegionText;
                        }
                    }
                }
            }


            //<- pour chaque zone on analyse les requêtes et on définit les relations entre requetes(parent=>enfants) 
            foreach (PridalinWordDocumentRegion region in Regions)
            {
                foreach (PridalinWordDocumentQuery query in region.Queries.Values)
                {
                    // For each query with relations in the model, the child join column is added
                    // to it and the parent join column to every document query built on the parent
                    // query, so both appear in the SQL results used to join.
                    if (query.TTQuery.DataRelations != null && query.TTQuery.DataRelations.Count > 0)
                    {
                        //aKa relations possibles
                        // fichier xml : ParentRegionText= requête parent dont dépend cette zone/requeête à récupérer dans le document.
                        // et unNamedRegion.Queries : liste des requête trouvées dans le document.
                        List<PridalinWordDocumentQuery> regionParentQueries = new List<PridalinWordDocumentQuery>();

                        //za22, on récupère les requêtes du document concernant le parent de la requête en cours de lecture
                        foreach (PridalinWordDocumentRegion pridalinWordDocumentRegion in Regions)
                        {
                            foreach (PridalinWordDocumentQuery pridalinWordDocumentQuery in pridalinWordDocumentRegion.Queries.Values)
                            {
                                var wordDocumentQuery = pridalinWordDocumentQuery;
                                // Assumes ParentTTQuery is set whenever DataRelations is not
                                // empty, that is, the query was found under a parent in the model
                                // tree.
                                if (wordDocumentQuery.Key.Equals(query.ParentTTQuery.Key))
                                {
                                    regionParentQueries.Add(wordDocumentQuery);
                                }
                            }
                        }

                        //zb22, on lit les relations  fichier xml du modèle
                        foreach (TTQueryRelation relation in query.TTQuery.DataRelations)
                        {
                            //on crée un PridalinWordField à partir du nom de la balise présent dans le fichier xml et qui est la colonne de la requête enfants utilisée dans le jointure avec la requête parent.
                            wordField = new PridalinWordField(relation.ChildFieldName);
                            wordField.IncludedInDataRelation = true;
                            //on ajoute le champ à la requête
                            query.AddWordField(wordField);

                            //zb27, on ajoute la colonne du parent aux requêtes 
                            foreach (PridalinWordDocumentQuery parentQuery in regionParentQueries)
                            {
                                var wordDocumentParentQuery = parentQuery;
                                wordField = new PridalinWordField(relation.ParentFieldName);
                                wordField.IncludedInDataRelation = true;
                                wordDocumentParentQuery.AddWordField(wordField);
                            }
                        }
                    }
                }
            }

            // rename fields name in word such as "Firstname.Lastname" to "Firstname|Lastname" because of mail merge follow up table like structure and support partially only the "point" character in field names.
            RenameRegionMergeFields(fieldsNamesToChange);

            // Scanning stops at the first paragraph holding the row removal token; the flag then
            // enables RemoveTablesRowsWithToken after the merge.
            NodeCollection fieldNodes = Document.GetChildNodes(NodeType.Paragraph, true);
            foreach (Node fieldNode in fieldNodes)
            {
                var fieldText = fieldNode.Range.Text;

                if (!string.IsNullOrEmpty(fieldText))
                {
                    if (fieldText.IndexOf(RemoveTablesRowsWithTokenCallback.REMOVE_TABLE_ROW_TOKEN, StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        DoRemoveTablesRowsWithToken = true;
                        break;
                    }
                }
            }

            // PAGE and NUMPAGES presence is recorded once so the merge can skip the page field
            // update when there are none.
            var allFieldsStart = Document.GetChildNodes(NodeType.FieldStart, true).ToArray();

            HasFieldPage = allFieldsStart.Where(fs => ((FieldStart)fs).FieldType == FieldType.FieldPage).Any();
            HasFieldNumPages = allFieldsStart.Where(fs => ((FieldStart)fs).FieldType == FieldType.FieldNumPages).Any();
        }


        /// <summary>
        /// Parse add "keywork=parameter" in aisword region name, currently supported keywords :
        /// Filter
        /// </summary>
        /// <param name="currentRegion">Take out those tokens in the region name and fill in the region when whith the remaining without keyworks.</param>
        /// <param name="fieldsNamesToChange"></param>
        /// <param name="regionFilterSortExpressionFields"></param>
        private void ParseRegionTokens(PridalinWordDocumentRegion currentRegion, CaseInsenzitiveStringDictionary<string> fieldsNamesToChange, List<string> regionFilterSortExpressionFields)
        {
            // convert unsafe mergefields (field names that contains dots are not accessible) so we replace field name with dots by field name with pipe.
            // later when filling data into word structure we will split field names with pipe in queries fields in columns pieces so that later accessind table data will be managed as datatable/sql query multipart columns access
            // thishelps in having  merge field mapping child only tables model structure.
            string regionFullName = PridalinWordField.GetOriginalMergeFieldNameFromSafeName(currentRegion.RegionText).Replace("TableStart:", "").Trim();
            // A region name has the form name/keyword=value/..., for example
            // "Orders_2/Filter=Orders_Qty > 0/OrderBy=Orders_Date"; token 0 is the region name.
            string[] regionTokens = regionFullName.Split('/');
            currentRegion.RegionName = regionTokens[0].Trim();
            // Split on '_': "Orders_2" gives QueryKey "Orders" and QueryUniqueID "2"; with no '_'
            // the unique id is the query key itself.
            string[] keys = currentRegion.RegionName.Split('_');

            currentRegion.QueryKey = keys[0].Trim();

            currentRegion.QueryUniqueID = keys.Length > 1 ? keys[1].Trim() : keys[0].Trim();

            // When the field text differs from the bare region name, the document field is renamed
            // to "TableStart:" plus the name, so the merge sees a plain region name without
            // keywords.
            if (!currentRegion.RegionName.Equals(currentRegion.RegionText))
            {
                if (!fieldsNamesToChange.ContainsKey(currentRegion.RegionText))
                {
                    fieldsNamesToChange.Add(currentRegion.RegionText, "TableStart:" + currentRegion.RegionName);
                }
            }

            //CL20140509 remplacement de la gestion par caractère alpha numérique par des mots clé
            // parse les autres tokens, s'il y en a.
            for (int i = 1; i < regionTokens.Length; i++)
            {
                string regionToken = regionTokens[i].Trim();

                if (regionToken.StartsWith("Filter", StringComparison.OrdinalIgnoreCase))
                {
                    //la structure d'un filtre est mot_clé=(filtre) l'index du égale doit être superieur à 1 sinon le mot clé n'est pas trouvé
                    //et il faut aussi que l'index du égal soit différent de la longueur du token - 1;
                    var indexOfEqual = regionToken.IndexOf('=');
                    // The '=' must not be first and must have text after it; "Filter=" alone
                    // throws.
                    if (indexOfEqual > 0 && regionToken.Length > indexOfEqual + 1)
                    {
                        //le filtre sera le token moins le mot clé
                        currentRegion.Filter = regionToken.Substring(indexOfEqual + 1).Trim().Replace("\"", "");
                    }
                    else
                    {
                        throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR, string.Format("Region: {0} contains invalid Filter: {1}", currentRegion.RegionName, regionToken));
                    }
                }
                else if (regionToken.StartsWith("OrderBy", StringComparison.OrdinalIgnoreCase))//CL20140510 ajout de OrderByASC et OrderByDESC
                {
                    //filtre au format key=valeur donc on récupère le mot de token
                    //<Text>##TableStart:travelExpense/ReportingPers_150121/Filter="MyCol1 = 0 AND MyCol2 &lt; 1 OR MyCol3 &gt; 0 AND MyCol4 &gt;= 0 OR MyCol5 &lt;= 1"</Text> ou
                    //<Text>##TableStart:travelExpense/ReportingPers_150121/OrderBy=MyCol1 ASC/##</Text>
                    var indexOfEqual = regionToken.IndexOf('=');
                    if (indexOfEqual > 0 && regionToken.Length > indexOfEqual + 1)
                    {
                        currentRegion.SortExpression = regionToken.Substring(indexOfEqual + 1).Trim().Replace("\"", "");
                    }
                    else
                    {
                        throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR, string.Format("Region: {0} contains invalid OrderBy: {1}", currentRegion.RegionName, regionToken));
                    }
                }
                else if (regionToken.StartsWith("Limit", StringComparison.OrdinalIgnoreCase))
                {
                    //filtre au format key=valeur donc on récupère le mot de token
                    //<Text>##TableStart:travelExpense/ReportingPers_150121/Filter="MyCol1 = 0 AND MyCol2 &lt; 1 OR MyCol3 &gt; 0 AND MyCol4 &gt;= 0 OR MyCol5 &lt;= 1"</Text> ou
                    //<Text>##TableStart:travelExpense/ReportingPers_150121/OrderBy=MyCol1 ASC/##</Text>
                    var indexOfEqual = regionToken.IndexOf('=');
                    if (indexOfEqual > 0 && regionToken.Length > indexOfEqual + 1)
                    {
                        string limits = regionToken.Substring(indexOfEqual + 1).Trim();

                        // Limit needs exactly two integers, from and to, with from <= to;
                        // "Limit=2,5" gives Tuple (2, 5), and "Limit=5,2" or "Limit=2" throws.
                        var limitsTokens = limits.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                        if (limitsTokens.Length != 2)
                            throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR, string.Format("Region: {0} contains invalid Limit: {1}, you should put something like Limit=from,to where from and to are intergers, from <= to", currentRegion.RegionName, regionToken));
                        //] 30072015 - LIMIT - 419580 - START
                        int from = 0;
                        int to = 0;
                        for (int j = 0; j < limitsTokens.Length; j++)
                        {
                            string limitToken = limitsTokens[j];
                            int l = 0;
                            if (int.TryParse(limitToken, out l))
                            {
                                if (j == 0)
                                    from = l;
                                else
                                    to = l;
                            }
                            else
                            {
                                throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR, string.Format("Region: {0} contains invalid Limit: {1}, you should put something like Limit=from,to where from and to are intergers, from <= to", currentRegion.RegionName, regionToken));
                            }
                        }

                        if (from > to)
                            throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR, string.Format("Region: {0} contains invalid Limit: {1}, you should put something like Limit=from,to where from and to are intergers, from <= to", currentRegion.RegionName, regionToken));

                        currentRegion.Limit = Tuple.Create(from, to);
                        //[ 30072015 - LIMIT - 419580 - STOP
                    }
                    else
                    {
                        throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR, string.Format("Region: {0} contains invalid Limit: {1}, you should put something like Limit=from,to where from and to are intergers, from <= to", currentRegion.RegionName, regionToken));
                    }
                }
            }

            // Both filter and sort are parsed after all tokens, so the fields they use are known
            // whatever the token order.
            ParseRegionFilterSortFields(currentRegion, currentRegion.Filter, regionFilterSortExpressionFields);
            ParseRegionFilterSortFields(currentRegion, currentRegion.SortExpression, regionFilterSortExpressionFields);

        }

        /// <summary>
        /// Used to parse the filter and sort expression
        /// </summary>
        /// <param name="currentRegion">The current region.</param>
        /// <param name="filterOrSort">The filter or sort.</param>
        /// <param name="regionFilterSortExpressionFields">CL20140430 : pour filtre et tri CL0005652</param>
        private void ParseRegionFilterSortFields(PridalinWordDocumentRegion currentRegion, string filterOrSort, List<string> regionFilterSortExpressionFields)
        {
            if (string.IsNullOrEmpty(filterOrSort))
                return;

            // Field names are found as text following the query key and "_": with key "Orders",
            // "Orders_Qty > 0 AND Orders_Id < 5" yields "Orders_Qty" and "Orders_Id".
            string regionKey = currentRegion.QueryKey + "_";
            string[] tokens = filterOrSort.Split(new string[] { regionKey }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string token in tokens)
            {
                string fieldName = "";
                char[] chars = token.ToCharArray();

                for (int i = 0; i < chars.Length; i++)
                {
                    char c = chars[i];
                    // A field name runs over letters, digits and underscores; the first other
                    // character ends it.
                    if (char.IsLetterOrDigit(c) || c.Equals('_'))
                    {
                        fieldName += c;
                    }
                    else
                    {
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(fieldName))
                {
                    regionFilterSortExpressionFields.Add(regionKey + fieldName);
                }
            }
        }

        /// <summary>
        /// renommme les champs de fusions en traitement les cas d'exception liés à un nommage erroné, ex : TableStart :  au lieu de TableStart:. 
        /// Cela peux arriver lorsque un champs ayant un nommage érroné est inclus dans une région, MelvoRix le prendra comme champs hors régions donc 
        /// on met le nommage en cohérence sinon mail merge simple (sans région) ne se fera pas forcément. donc on renomme les champs qui sont différents de la
        /// zone dans laquelle il se trouvent.
        /// </summary>
        /// <param name="fieldsNamesToChange">The fields names to change.</param>
        private void RenameRegionMergeFields(CaseInsenzitiveStringDictionary<string> fieldsNamesToChange)
        {
            NodeCollection fieldStarts = Document.GetChildNodes(NodeType.FieldStart, true);

            foreach (FieldStart fieldStart in fieldStarts)
            {
                // We are interested only in MERGEFIELDs.
                if (fieldStart.FieldType.Equals(FieldType.FieldMergeField))
                {
                    // To make things easier convert the start node to the merge field object, this way we don't have to
                    // worry about dealing with the field code ourselves.
                    MergeField mergeField = new MergeField(fieldStart);

                    if (fieldsNamesToChange.ContainsKey(mergeField.Name))
                    {
                        // Only names whose mapped value differs are rewritten, so unchanged
                        // entries cost no field update.
                        if (mergeField.Name != fieldsNamesToChange[mergeField.Name])
                        {
                            //renome les champs contenant des erreurs dans les noms
                            mergeField.Name = fieldsNamesToChange[mergeField.Name];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Supprime le champ : tous les noeuds depuis le début du champ jusqu'à sa fin (incluse).
        /// </summary>
        /// <param name="fieldStart">The field start.</param>
        private static void RemoveField(FieldStart fieldStart)
        {
            Node currentNode = fieldStart;

            bool fieldEnd = true;
            Node nextNode;
            // The loop removes nodes in document order up to and including the first FieldEnd; a
            // nested field inside would end the removal at its own end.
            while (currentNode != null && fieldEnd)
            {
                if (currentNode.NodeType == NodeType.FieldEnd)
                    fieldEnd = false;

                // The next node is taken before Remove, since a removed node no longer has a place
                // in the tree.
                nextNode = currentNode.NextPreOrder(currentNode.Document);
                currentNode.Remove();
                currentNode = nextNode;
            }

        }

        /// <summary>
        /// Gets the code of the field (without {} start/separator/end)
        /// </summary>
        /// <param name="fieldStart">The field start.</param>
        /// <returns></returns>
        private static string GetFieldCode(FieldStart fieldStart)
        {
            StringBuilder fieldCommands = new StringBuilder();

            Node currentNode = fieldStart;

            // The field code is the run text between the start and the separator, or the end when
            // there is no separator.
            while (currentNode != null && currentNode.NodeType != NodeType.FieldSeparator && currentNode.NodeType != NodeType.FieldEnd)
            {
                if (currentNode.NodeType == NodeType.Run)
                    fieldCommands.Append(currentNode.GetText());

                currentNode = currentNode.NextPreOrder(currentNode.Document);
            }

            return fieldCommands.ToString();
        }

        private void PatchAddFieldPageAndFieldNumPages(List<PridalinWordWordField> fieldsToAdd)
        {
            foreach (PridalinWordWordField wordField in fieldsToAdd)
            {
                if (wordField.PreviousNode != null)
                {
                    // The copy is put back after its old previous sibling, or appended when the
                    // field was the first child.
                    wordField.ParentNode.InsertAfter(wordField.FieldNodeCopy, wordField.PreviousNode);
                }
                else
                {
                    wordField.ParentNode.AppendChild(wordField.FieldNodeCopy);
                }
            }
        }


        /// <summary>
        /// Removes the field numpages and field page to be able to use page== x y etc... 
        /// </summary>
        /// <returns></returns>
        private List<PridalinWordWordField> PatchDeleteFieldPageAndFieldNumPages()
        {
            List<PridalinWordWordField> fieldsToDelete = new List<PridalinWordWordField>();

            if (HasFieldNumPages || HasFieldPage)
            {
                Node[] allFieldsStart = Document.GetChildNodes(NodeType.FieldStart, true).ToArray();

                if (HasFieldPage)
                {
                    PatchDeleteFields(allFieldsStart, fieldsToDelete, FieldType.FieldPage);
                }

                if (HasFieldNumPages)
                {
                    PatchDeleteFields(allFieldsStart, fieldsToDelete, FieldType.FieldNumPages);
                }
            }

            foreach (PridalinWordWordField awf in fieldsToDelete)
            {
                // Deleted page fields are locked so a field update leaves them alone until they
                // are put back.
                awf.Field.IsLocked = true;
            }

            return fieldsToDelete;
        }

        private void PatchDeleteFields(System.Collections.Generic.IEnumerable<Node> allFieldsStart, List<PridalinWordWordField> fieldsToDelete, FieldType fieldType)
        {
            IEnumerable<Node> fieldStarts = allFieldsStart.Where(fs => ((FieldStart)fs).FieldType == fieldType);

            foreach (Node node in fieldStarts)
            {
                FieldStart fieldStart = (FieldStart)node;
                PridalinWordWordField awf = new PridalinWordWordField()
                {
                    Code = GetFieldCode(fieldStart),
                    Field = ((FieldChar)fieldStart).GetField(),
                    FieldNodeCopy = node.Clone(true),
                    PreviousNode = node.PreviousSibling,
                    ParentNode = node.ParentNode
                };
                fieldsToDelete.Add(awf);
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Remplit et ajuste le document.
        /// Le double passage sur le mail merge  permet la gestion des grids parent/enfants sur des region non parent/enfant dans le document.
        /// </summary>
        /// <param name="wordParams">The word parameters.</param>
        public void ExecuteMailMerge(PridalinWordDocumentParams wordParams)
        {
            // Queries run first, so UnNamedRegion and DataSet hold data before either merge pass.
            ExecuteQueries(wordParams);
            Document.MailMergeSettings.CheckErrors = MailMergeCheckErrors.Default;
            Document.MailMergeSettings.DoNotSupressBlankLines = false;
            // Regions with no matching table in the data set are removed from the result.
            Document.MailMerge.CleanupOptions = MailMergeCleanupOptions.RemoveUnusedRegions;

            bool executeWithRegions = false;
            if (UnNamedRegion != null)
            {
                // The unnamed region's table fills fields outside regions in a plain merge; region
                // merge then runs only when there is at least one named region besides it.
                Document.MailMerge.Execute(UnNamedRegion.FilteredAndSortedDataTable);
                executeWithRegions = Regions.Count > 1;
            }
            else
            {
                executeWithRegions = Regions.Count > 0;
            }

            if (executeWithRegions)
            {
                Document.MailMerge.ExecuteWithRegions(DataSet);
            }

            RemoveTablesRowsWithToken();

            PatchMajNumPageFields();
        }

        private void PatchMajNumPageFields()
        {
            if (HasFieldNumPages || HasFieldPage)
            {
                // The query is lazy, so each Where below reads the current document nodes again.
                IEnumerable<FieldStart> allFieldsStart = from Node node in Document.GetChildNodes(NodeType.FieldStart, true)
                                                         select (FieldStart)node;

                IEnumerable<FieldStart> fieldPageStarts = null;
                IEnumerable<FieldStart> fieldNbPagesStarts = null;
                FieldStart fs;

                if (HasFieldPage)
                {
                    fieldPageStarts = allFieldsStart.Where(fs1 => fs1.FieldType == FieldType.FieldPage);

                    foreach (FieldStart fieldStart in fieldPageStarts)
                    {
                        fs = (FieldStart)fieldStart;
                        fs.IsLocked = false;
                    }
                }

                if (HasFieldNumPages)
                {
                    fieldNbPagesStarts = allFieldsStart.Where(fs1 => fs1.FieldType == FieldType.FieldNumPages);

                    foreach (FieldStart fieldStart in fieldNbPagesStarts)
                    {
                        fs = (FieldStart)fieldStart;
                        fs.IsLocked = false;
                    }
                }

                // Unlocking for both types is done before any Update, so each update runs on
                // unlocked fields.
                if (fieldPageStarts != null)
                {
                    foreach (FieldStart fieldStart in fieldPageStarts)
                    {
                        fs = (FieldStart)fieldStart;
                        fs.GetField().Update();
                    }
                }

                if (fieldNbPagesStarts != null)
                {
                    foreach (FieldStart fieldStart in fieldNbPagesStarts)
                    {
                        fs = (FieldStart)fieldStart;
                        fs.GetField().Update();
                    }
                }
            }
        }

        private void MajFields(IEnumerable<Node> allStartFields, FieldType fieldType)
        {
        }


        private DataTable ExecuteQuery(string queryDescription, string sql, TalmeRex.TTQuerySqlType sqlType, PridalinWordDocumentParams wordParams, List<TalmeRex.TTQueryParameter> parameters, LanvoRoLanguageTypesEnum languageType)
        {
            DataTable dataTable = null;

            using (SqlCommand cmd = new SqlCommand(sql))
            {
                // Timeout of 300 seconds, i.e. five minutes, for queries on large data.
                cmd.CommandTimeout = 300;
                cmd.Connection = wordParams.Database.DBConnection;
                cmd.CommandType = sqlType == TalmeRex.TTQuerySqlType.StoredProcedure ? CommandType.StoredProcedure : CommandType.Text;

                if (parameters != null)
                {
                    foreach (TalmeRex.TTQueryParameter parameter in parameters)
                    {
                        string parameterName = parameter.DBParamName;

                        // Parameter names get an "@" prefix when the model lacks it.
                        if (!parameterName.StartsWith("@"))
                            parameterName = "@" + parameterName;

                        // A value given by the caller wins; otherwise table-valued parameters are
                        // built from the matching single id, then the model default; with neither,
                        // the query throws.
                        if (wordParams.ParamsValues.ContainsKey(parameter.Type))
                        {
                            var sqlParameter = new SqlParameter(parameterName, wordParams.ParamsValues[parameter.Type]);
                            cmd.Parameters.Add(sqlParameter);
                        }
                        else
                        {
                            DataTable tableId = null;

                            switch (parameter.Type)
                            {
                                case TalmeRex.TTQueryParameterType.LinkObjectIdTable:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.LinkObjectId, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.companies_table:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.company_id, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.UserIdTable:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.UserId, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.PersonIdTable:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.PersonId, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.OperationIdTable:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.OperationId, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.ProjectIdTable:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.ProjectId, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.TaskIdTable:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.TaskId, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.IndividualDocumentIdTable:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.IndividualDocumentId, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.invoices_table:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.invoice_id, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.GlobalClaimRequestIdTable:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.GlobalClaimRequestId, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.CarOrCompanyIdTable:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.CarOrCompanyId, wordParams.ParamsValues);
                                    break;
                                case TalmeRex.TTQueryParameterType.IndividualDoucmentDetailIdTable:
                                    tableId = ConstructTableIdFromId(TalmeRex.TTQueryParameterType.IndividualDoucmentDetailId, wordParams.ParamsValues);
                                    break;
                            }

                            // ConstructTableIdFromId returns null when the id is missing, null or
                            // 0, so such a table parameter falls through to the default value.
                            if (tableId != null)
                            {
                                var sqlParameter = new SqlParameter(parameterName, tableId);
                                cmd.Parameters.Add(sqlParameter);
                            }
                            else
                            {
                                if (parameter.DefaultValue != null)
                                {
                                    // A default of an unlisted type is sent as DBNull.
                                    object defaultValue = DBNull.Value;
                                    switch (parameter.DefaultValue.ItemElementName)
                                    {
                                        case TalmeRex.ItemChoiceType.@bool:
                                            defaultValue = (bool)parameter.DefaultValue.Item;
                                            break;
                                        case TalmeRex.ItemChoiceType.@byte:
                                            defaultValue = (byte)parameter.DefaultValue.Item;
                                            break;
                                        case TalmeRex.ItemChoiceType.date:
                                            defaultValue = (DateTime)parameter.DefaultValue.Item;
                                            break;
                                        case TalmeRex.ItemChoiceType.dateTime:
                                            defaultValue = (DateTime)parameter.DefaultValue.Item;
                                            break;
                                        case TalmeRex.ItemChoiceType.@decimal:
                                            defaultValue = (decimal)parameter.DefaultValue.Item;
                                            break;
                                        case TalmeRex.ItemChoiceType.@int:
                                            defaultValue = (int)parameter.DefaultValue.Item;
                                            break;
                                        case TalmeRex.ItemChoiceType.@long:
                                            defaultValue = (long)parameter.DefaultValue.Item;
                                            break;
                                        case TalmeRex.ItemChoiceType.@short:
                                            defaultValue = (short)parameter.DefaultValue.Item;
                                            break;
                                        case TalmeRex.ItemChoiceType.@string:
                                            defaultValue = (string)parameter.DefaultValue.Item;
                                            break;
                                    }

                                    var sqlParameter = new SqlParameter(parameterName, defaultValue);
                                    cmd.Parameters.Add(sqlParameter);
                                }
                                else
                                {
                                    throw new Exception(string.Format("Parameter {0} for query {1} is missing", parameter.Type.ToString(), queryDescription));
                                }
                            }
                        }
                    }
                }

                dataTable = new DataTable();

                using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    da.Fill(dataTable);
                }

                // Adds the computed column for the data language to the result.
                dataTable.AddLanguageComputedColumn(languageType, true);
            }

            return dataTable;
        }

        private void ExecuteQueriesCustomFields(PridalinWordDocumentQuery query, PridalinWordDocumentParams wordParams, LanvoRoLanguageTypesEnum languageType)
        {
            foreach (string wordName in query.CustomFieldsNames)
            {
                foreach (TalmeRex.TTQueryCustomField customField in query.TTQuery.CustomFields)
                {
                    if (customField.WordName.Equals(wordName))
                    {
                        // if we have this column, this mean that it has been computed during the transaltion parsing and it has been hendled by calling his parent child query
                        // otherwise we have to execute it ! 
                        if (!query.DataTable.Columns.Contains(customField.WordName))
                        {
                            DataSet customFieldDataSet = new DataSet();

                            DataTable customFieldTable = ExecuteQuery(customField.L1, customField.Sql.Text, customField.Sql.Type, wordParams, customField.Sql.Parameters, languageType);

                            // add the same structure for the two tables types : parent/child but with different data
                            List<DataColumn> relations = new List<DataColumn>();
                            List<DataColumn> customFieldJoinRelations = new List<DataColumn>();
                            foreach (TalmeRex.TTQueryRelation dataRelation in customField.DataRelations)
                            {
                                customFieldJoinRelations.Add(query.DataTable.Columns[dataRelation.ParentFieldName]);
                                relations.Add(customFieldTable.Columns[dataRelation.ChildFieldName]);
                            }

                            // The query table is put in a temporary data set only to relate it to
                            // the custom field result; the relation, constraints and tables are
                            // removed after, so the table can join DataSet later.
                            customFieldDataSet.Tables.Add(query.DataTable);
                            customFieldDataSet.Tables.Add(customFieldTable);

                            customFieldDataSet.Relations.Add("fk_parent_child",
                                customFieldJoinRelations.ToArray(), relations.ToArray());

                            query.DataTable.Columns.Add(customField.WordName);

                            foreach (DataRow tablerow in query.DataTable.Rows)
                            {
                                var rows = tablerow.GetChildRows("fk_parent_child");

                                // Only the first child row gives the value; further matches are
                                // ignored, and a row with none keeps null.
                                foreach (DataRow newRow in rows)
                                {
                                    tablerow[customField.WordName] = newRow[customField.DBName];
                                    break;
                                }
                            }

                            customFieldDataSet.Relations.Clear();

                            // pour éviter les messages Exception thrown in events; exception type: System.Data.ConstraintException, exception messagge:  Failed to enable constraints. One or more rows contain values violating non-null, unique, or foreign-key constraints.
                            // see here : http://support.microsoft.com/kb/310338
                            query.DataTable.Constraints.Clear();
                            customFieldTable.Constraints.Clear();
                            customFieldDataSet.Tables.Clear();
                            customFieldDataSet = null;
                        }
                    }
                }
            }
        }

        private void ExecuteQueries(PridalinWordDocumentParams wordParams)
        {
            DataSet = new DataSet();

            string docInputFields = DBC.PrefixesTables["doc_input_fields"];

            CaseInsenzitiveStringDictionary<PridalinWordDocumentQuery> executedQueries = new CaseInsenzitiveStringDictionary<PridalinWordDocumentQuery>();

            LanvoRoLanguageTypesEnum languageType = LanvoRoLanguageTypesEnum.lx;
            Enum.TryParse<LanvoRoLanguageTypesEnum>(wordParams.CultureSettings.DataLanguageType.ToString(), out languageType);


            PridalinWordDocumentRegion region;

            PridalinWordDocumentQuery query;
            foreach (PridalinWordDocumentRegion reg in Regions)
            {
                region = reg;
                foreach (PridalinWordDocumentQuery q in region.Queries.Values)
                {
                    query = q;

                    DataTable dataTable;
                    // A query key seen before reuses a copy of its data instead of running the SQL
                    // again; each region gets its own table instance.
                    if (executedQueries.ContainsKey(query.Key))
                    {
                        dataTable = executedQueries[query.Key].DataTable;
                        query.DataTable = dataTable.Copy();
                    }
                    else if ((query.Key + "_").Equals(docInputFields, StringComparison.InvariantCultureIgnoreCase))
                    {
                        query.DataTable = DocInputFields(wordParams);
                    }
                    else
                    {
                        dataTable = ExecuteQuery(query.TTQuery.L1, query.TTQuery.Sql, query.TTQuery.SqlType, wordParams, query.TTQuery.Parameters, languageType);
                        query.DataTable = dataTable;
                    }

                    if (!executedQueries.ContainsKey(query.Key))
                    {
                        executedQueries.Add(query.Key, query);
                    }

                    if (query.CustomFieldsNames != null)
                    {
                        if (query.CustomFieldsNames.Count > 0)
                        {
                            ExecuteQueriesCustomFields(query, wordParams, languageType);
                        }
                    }
                }
            }

            // Labels are first looked up on the executed queries, before columns are renamed with
            // the query key prefix.
            foreach (PridalinWordDocumentQuery q in executedQueries.Values)
            {
                query = q;
                RetrieveLinkedTablesFieldsLabels(wordParams, query);
            }

            foreach (PridalinWordDocumentRegion reg in Regions)
            {
                region = reg;
                foreach (PridalinWordDocumentQuery q in region.Queries.Values)
                {
                    query = q;
                    query.DataTable.TableName = query.TTQuery.Key;
                    // Called again for each region query, because copies made before the label
                    // lookup lack the label columns.
                    RetrieveLinkedTablesFieldsLabels(wordParams, query);

                    query.DataTable.CaseSensitive = true;
                    foreach (DataColumn col in query.DataTable.Columns)
                    {
                        // Each column is prefixed with the query key, e.g. "Amount" in query
                        // "Orders" becomes "Orders_Amount", matching the merge field names.
                        string newcol = query.TTQuery.Key + "_" + col.ColumnName;
                        col.ColumnName = newcol;
                    }
                    query.VerifyFields(wordParams.IgnoreMissingMergeFields);
                }
            }
            foreach (PridalinWordDocumentRegion reg in Regions)
            {
                region = reg;
                region.JoinAllQueriesTables();
                // Regions sharing a table name add it to DataSet only once.
                if (!DataSet.Tables.Contains(region.FilteredAndSortedDataTable.TableName))
                {
                    DataSet.Tables.Add(region.FilteredAndSortedDataTable);
                }
            }

            foreach (PridalinWordDocumentRegion r in Regions)
            {
                region = r;
                // locate parent region to create the relation if has any parent region 
                if (!string.IsNullOrEmpty(region.ParentRegionText))
                {
                    // First throws when the parent region text matches no region; every parent
                    // recorded in AnalyseFields is in Regions.
                    PridalinWordDocumentRegion parentRegion = Regions.First(r1 => r1.RegionText == region.ParentRegionText);
                    foreach (PridalinWordDocumentQuery pridalinWordDocumentQuery in region.Queries.Values)
                    {
                        PridalinWordDocumentQuery q = pridalinWordDocumentQuery;
                        if (q.ParentTTQuery != null && q.TTQuery.DataRelations != null)
                        {
                            List<DataColumn> parentRelations = new List<DataColumn>();
                            List<DataColumn> childRelations = new List<DataColumn>();

                            bool relationsOK = true;
                            foreach (TTQueryRelation relation in q.TTQuery.DataRelations)
                            {
                                DataColumn parentColumn = FindRelationColumn(parentRegion, relation.ParentFieldName, "");
                                DataColumn childColumn = FindRelationColumn(region, relation.ChildFieldName, q.TTQuery.Sql);

                                if (parentColumn != null && childColumn != null)
                                {
                                    parentRelations.Add(parentColumn);
                                    childRelations.Add(childColumn);
                                }
                                else
                                {
                                    // When a column is missing FindRelationColumn throws, so the
                                    // null branch is reached only if it returns null.
                                    relationsOK = false; break;
                                }
                            }

                            if (relationsOK)
                            {
                                DataColumn[] parentCols = parentRelations.ToArray();
                                DataColumn[] childCols = childRelations.ToArray();

                                var dataRelation = new PridalinWordDocumentRegionDataRelation()
                                {
                                    ParentColumns = parentCols,
                                    ChildColumns = childCols,
                                    OtherRegion = region
                                };
                                // The relation is kept on both regions, each pointing at the
                                // other, so sums can find the child region from the parent.
                                parentRegion.DataRelations.Add(dataRelation);

                                dataRelation = new PridalinWordDocumentRegionDataRelation()
                                {
                                    ParentColumns = parentCols,
                                    ChildColumns = childCols,
                                    OtherRegion = parentRegion
                                };
                                region.DataRelations.Add(dataRelation);
                                // This is important to create the data relation even without DataSource setting so that the child table can be filled with parent child relation.

                                string relationName = string.Format("rel_{0}_{1}", parentCols[0].Table.TableName,
                                    childCols[0].Table.TableName).ToLower();

                                if (!DataSet.Relations.Contains(relationName))
                                {
                                    // False creates no constraints, so parent keys need not be
                                    // unique and child keys need not exist in the parent table.
                                    DataRelation dr = new DataRelation(relationName, parentCols, childCols, false);
                                    DataSet.Relations.Add(dr);
                                }
                            }
                        }
                    }
                }
            }

            foreach (PridalinWordDocumentRegion reg in Regions)
            {
                region = reg;
                //dans le cas des requêtes on doit á ce stade acceder au champs des tableaux via une notation multipartite c'est à dire à travers des colonnes splittées en morceaux
                // au point ou on acceder aux données de la datatable.
                if (region.FunctionFields.Count > 0)
                {
                    foreach (string regionName in region.FunctionFields.Keys)
                    {
                        Dictionary<string, PridalinWordField> dicRegionFunctionFields = region.FunctionFields[regionName];

                        //Calcul des fonctions sums
                        List<PridalinWordField> sumFields = dicRegionFunctionFields.Values.Where(f => f.FunctionType == PridalinWordField.PridalinWordFunctionType.SUM).OrderBy(f => f.RegionName).ToList();
                        CalculFunctionFieldsSUM(region, sumFields);
                    }
                }
            }
        }


        /// <summary>
        /// Removes the tables rows with specified token.
        /// </summary>
        /// <returns></returns>
        private void RemoveTablesRowsWithToken()
        {
            if (!DoRemoveTablesRowsWithToken)
                return;


            //double backslash needed for $ here 
            string REGEX_OP = RemoveTablesRowsWithTokenCallback.REMOVE_TABLE_ROW_TOKEN.Replace("$", @"\$");

            Regex regex = new Regex(REGEX_OP, RegexOptions.IgnoreCase);


            RemoveTablesRowsWithTokenCallback removeTablesRowsWithToken = new RemoveTablesRowsWithTokenCallback();


            //last replace parameter : Whether to search and replace only in words that are identical, or in any part of the text. false = any part of texts => this will not delete replaced token because these tokens are not separatedwith spaces with other text and Necause this won;t replace the token the hosting row id not put in the list of rows to remove by the IReplacingCallback RowsToDelete implementation/
            Document.Range.Replace(regex, removeTablesRowsWithToken, false);

            if (removeTablesRowsWithToken.RowsToDelete != null)
            {
                // Rows are removed after the replace, so the node walk is not changed while
                // running.
                foreach (Row row in removeTablesRowsWithToken.RowsToDelete)
                {
                    row.Remove();
                }
            }
        }

        private void RetrieveLinkedTablesFieldsLabels(PridalinWordDocumentParams wordDocumentParams, PridalinWordDocumentQuery query)
        {
            if (query.LinkedTablesFields.Count == 0)
                return;

            CaseInsenzitiveStringDictionary<CaseInsenzitiveStringHashSet> LINKEDTABLEVALUES = new CaseInsenzitiveStringDictionary<CaseInsenzitiveStringHashSet>();
            List<DataColumn> neededColumns = new List<DataColumn>();
            //521570 - COLLECT LINKED TABLES VALUES & ADD THE COLUMN TO THE END OF MS WORD QUERY DATATABLE

            foreach (LinkedTableField linkedTableField in query.LinkedTablesFields.Values)
            {
                // A base field may appear either with or without the query key prefix; with
                // neither present the label lookup throws.
                if (!query.DataTable.Columns.Contains(linkedTableField.FieldNameWithPrefix))
                {
                    string keycolumn = string.Format("{0}_{1}", query.Key, linkedTableField.FieldNameWithPrefix);

                    if (!query.DataTable.Columns.Contains(keycolumn))
                    {
                        throw new Exception(string.Format("Base field {0} is missing for the Linked table field {1}", linkedTableField.FieldNameWithPrefix, linkedTableField.LinkedTableFieldName));
                    }
                }

                LINKEDTABLEVALUES.Add(linkedTableField.FieldNameWithPrefix, new CaseInsenzitiveStringHashSet());

                if (!query.DataTable.Columns.Contains(linkedTableField.LinkedTableFieldNameWithoutQueryPrefix))
                {
                    neededColumns.Add(new DataColumn(linkedTableField.LinkedTableFieldNameWithoutQueryPrefix, typeof(string)));
                }
            }

            query.DataTable.Columns.AddRange(neededColumns.ToArray());

            DataTable valuesToloop = DBC.GetTableTypeInstance("type_table_name_field_name_field_value");

            foreach (DataRow row in query.DataTable.Rows)
            {
                foreach (LinkedTableField linkedTableField in query.LinkedTablesFields.Values)
                {
                    if (!row.IsNull(linkedTableField.FieldNameWithPrefix))
                    {
                        string value = row.AsString(linkedTableField.FieldNameWithPrefix);
                        CaseInsenzitiveStringHashSet hashKeys = LINKEDTABLEVALUES[linkedTableField.FieldNameWithPrefix];
                        // Each distinct value per field is sent once to the stored procedure.
                        if (!hashKeys.Contains(value))
                        {
                            hashKeys.Add(value);

                            DataRow newrw = valuesToloop.NewRow();
                            valuesToloop.Rows.Add(newrw);

                            newrw["table_name"] = linkedTableField.TableName;
                            newrw["field_name"] = linkedTableField.FieldNameWithoutPrefix;
                            newrw["field_value"] = value;
                        }
                    }

                }
            }

            DBDatabase db = wordDocumentParams.Database;
            string storedProcedure = "p_fields_linked_tables_values";

            string[] tableNames = { "fields_names_codes" };
            DataSet dataSet = db.ExecuteDataSetStoredProcedure(storedProcedure, tableNames, new object[] { valuesToloop });

            LanvoRoLanguageTypesEnum language = EnumHelper.TryParseThrowException<LanvoRoLanguageTypesEnum>(wordDocumentParams.CultureSettings.DataLanguageType.ToString(), string.Format("RetrieveLinkedTablesFieldsLabels, CultureSettings.DataLanguageType unknown"));
            dataSet.AddLanguageComputedColumn(language);

            CaseInsenzitiveStringDictionary<string> valeursretournéesparlaprocedure = new CaseInsenzitiveStringDictionary<string>();

            // POPULATE le Dictionnaire<string,string> sous la forme ;table;field;idvalue;=>lxlabelvalue
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                // Keys have the form ";table;field;value;", e.g. ";T;F;3;", and the label is the
                // language column value.
                string dicKey = string.Format(";{0};{1};{2};", row.AsString("fld_table_name"), row.AsString("fld_field_name"), row.AsString("field_value"));

                valeursretournéesparlaprocedure.Add(dicKey, row.AsString("lval_lx"));
            }

            foreach (DataRow row in query.DataTable.Rows)
            {
                foreach (LinkedTableField linkedTableField in query.LinkedTablesFields.Values)
                {
                    if (!row.IsNull(linkedTableField.FieldNameWithPrefix))
                    {
                        string value = row.AsString(linkedTableField.FieldNameWithPrefix);
                        string dicKey = string.Format(";{0};{1};{2};", linkedTableField.TableName, linkedTableField.FieldNameWithoutPrefix, value);
                        // A value with no label returned keeps the raw value.
                        string lvalvalue = value;
                        if (valeursretournéesparlaprocedure.ContainsKey(dicKey))
                            lvalvalue = valeursretournéesparlaprocedure[dicKey];

                        //520159 - nouvelle colonne contient le lval
                        row[linkedTableField.LinkedTableFieldNameWithoutQueryPrefix] = lvalvalue;
                    }
                }
            }
        }
        private void CalculFunctionFieldsSUM(PridalinWordDocumentRegion region, List<PridalinWordField> sumFields)
        {
            if (sumFields.Count > 0)
            {
                List<string> regionNames = sumFields.Select(f => f.RegionName).Distinct().ToList();

                foreach (string rn in regionNames)
                {
                    List<PridalinWordField> pridalinWordFields = sumFields.Where(f => f.RegionName.Equals(rn)).ToList();
                    // Column names come from all sum fields, not just this region's, so every name
                    // must exist in the summed table.
                    List<string> sumColumnNames = sumFields.Select((f, r) => f.WordFieldName).Distinct().ToList();

                    // First throws when no region has that name, so sumRegion is never null after
                    // this call.
                    PridalinWordDocumentRegion sumRegion = Regions.First(r => r.RegionName != null && r.RegionName.Equals(rn));


                    if (sumRegion != null)
                    {
                        DataTable sumDataTable = region.FilteredAndSortedDataTable;

                        foreach (PridalinWordField f in pridalinWordFields)
                        {
                            sumDataTable.Columns.Add(new DataColumn(f.WordFullName, typeof(decimal)));
                        }

                        //dans le cas des requêtes on doit á ce stade acceder au champs des tableaux via une notation multipartite c'est à dire à travers des colonnes splittées en morceaux
                        // au point ou on acceder aux données de la datatable.
                        PridalinWordDocumentRegionDataRelation wordDocumentRegionDataRelation =
                            region.DataRelations.FirstOrDefault(d => d.OtherRegion.RegionName.Equals(rn));

                        if (wordDocumentRegionDataRelation != null)
                        {
                            // Only a single-column relation can group child sums; more columns
                            // throw.
                            if (wordDocumentRegionDataRelation.ChildColumns.Length == 1)
                            {
                                string childColumnName = wordDocumentRegionDataRelation.ChildColumns[0].ColumnName;
                                string parentColonName = wordDocumentRegionDataRelation.ParentColumns[0].ColumnName;

                                Dictionary<int, Dictionary<string, decimal>> childGroupSums = sumRegion.FilteredAndSortedDataTable.SumGroupByOneField<int>(childColumnName, sumColumnNames);

                                foreach (DataRow row in sumDataTable.Rows)
                                {
                                    //dans le cas des requêtes on doit á ce stade acceder au champs des tableaux via une notation multipartite c'est à dire à travers des colonnes splittées en morceaux
                                    // au point ou on acceder aux données de la datatable.
                                    int parentKey = row.ValueInt(parentColonName, -1);
                                    if (parentKey >= 0)
                                    {
                                        if (childGroupSums.ContainsKey(parentKey))
                                        {
                                            Dictionary<string, decimal> sums = childGroupSums[parentKey];

                                            foreach (PridalinWordField pridalinWordField in pridalinWordFields)
                                            {
                                                row[pridalinWordField.WordFullName] = sums[pridalinWordField.WordFieldName];
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR, "Sum of children fields grouped by several children fields not implemented yet");
                            }
                        }
                        else
                        {
                            //dans le cas des requêtes on doit á ce stade acceder au champs des tableaux via une notation multipartite c'est à dire à travers des colonnes splittées en morceaux
                            // au point ou on acceder aux données de la datatable.
                            Dictionary<string, decimal> sums = sumRegion.FilteredAndSortedDataTable.Sum(sumColumnNames);

                            foreach (DataRow row in sumDataTable.Rows)
                            {
                                foreach (PridalinWordField pridalinWordField in pridalinWordFields)
                                {
                                    row[pridalinWordField.WordFullName] = sums[pridalinWordField.WordFieldName];
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Finds the relation column in the DataTable, dataRelation can have columns with the same name but neem to retrieve in the right table.
        /// </summary>
        /// <param name="region">The region is the PridalinWordDocumentRegion owner of the DataSet that is supposed to contains the fields.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        private DataColumn FindRelationColumn(PridalinWordDocumentRegion region, string columnName, string sqlName)
        {
            DataColumn retCol = null;

            if (region.FilteredAndSortedDataTable.Columns.Contains(columnName))
            {
                retCol = region.FilteredAndSortedDataTable.Columns[columnName];
            }
            else
            {
                throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_DATA_RELATION_ERROR,
                    string.Format("DataRelation for region {0}, sql=\"{2}\" field {1} not found in the DataSet. " +
                                  "You need to modify the sql/stored procedure to return the field {1}",
                        region.RegionName, columnName, sqlName));
            }

            return retCol;
        }

        private DataTable ConstructTableIdFromId(
            TalmeRex.TTQueryParameterType idParameter,
            Dictionary<TalmeRex.TTQueryParameterType, object> paramsValues)
        {
            DataTable tableId = null;
            if (paramsValues.ContainsKey(idParameter))
            {
                object objId = paramsValues[idParameter];
                if (objId != null)
                {
                    int id = Convert.ToInt32(objId);

                    // An id of 0 counts as missing and gives no table.
                    if (id != 0)
                    {
                        tableId = DBC.GetTableTypeInstance("type_table_id");
                        DataRow newrow = tableId.NewRow();
                        newrow[0] = id;
                        tableId.Rows.Add(newrow);
                    }
                }
            }

            return tableId;
        }

        /// <summary>
        /// Gets a query in the query tree
        /// </summary>
        /// <param name="queries">The queries.</param>
        /// <param name="queryDest">The query destination.</param>
        /// <param name="parentQuery">The parent query.</param>
        /// <returns></returns>
        private PridalinWordDocumentQuery GetTTQuery(List<TTQuery> queries, string queryDest, TTQuery parentQuery)
        {
            PridalinWordDocumentQuery query = null;

            foreach (TTQuery aQuery in queries)
            {
                // Depth-first search of the query tree; the first match wins and records its
                // parent query, null at the top level.
                if (aQuery.Key.Equals(queryDest, StringComparison.OrdinalIgnoreCase))
                {
                    query = new PridalinWordDocumentQuery()
                    {
                        TTQuery = aQuery,
                        ParentTTQuery = parentQuery
                    };
                }
                else
                {
                    if (aQuery.Queries != null && aQuery.Queries.Count > 0)
                    {
                        query = GetTTQuery(aQuery.Queries, queryDest, aQuery);
                    }
                }

                if (query != null)
                {
                    break;
                }
            }

            return query;
        }
        #endregion        
        /// <summary>
        /// Checks if document has been modifed
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is modifed; otherwise, <c>false</c>.
        /// </value>
        public bool IsDirty
        {
            get
            {
                // The document counts as changed when its file or any included file changed.
                if (FileInfo.IsDirty)
                    return true;
                else if (PridalinIncludeFilesInfo == null)
                    return false;
                else
                    return PridalinIncludeFilesInfo.Where(fi => fi.IsDirty).Any();
            }

        }

        private DataTable DocInputFields(PridalinWordDocumentParams wordParams)
        {
            DateTime dateNow = DateTime.Now;

            DataTable dataTable = DBC.GetPhysicalTableInstance("doc_input_fields", wordParams.Database);

            DataRow row = dataTable.NewRow();
            dataTable.Rows.Add(row);

            SetDocInputFieldValueFromParameters(row, "dif_effect_date", wordParams.ParamsValues, TalmeRex.TTQueryParameterType.effect_date);
            SetDocInputFieldValueFromParameters(row, "dif_end_date", wordParams.ParamsValues, TalmeRex.TTQueryParameterType.end_date);
            SetDocInputFieldValueFromParameters(row, "dif_start_date", wordParams.ParamsValues, TalmeRex.TTQueryParameterType.start_date);
            SetDocInputFieldValueFromParameters(row, "dif_barcode", wordParams.ParamsValues, TalmeRex.TTQueryParameterType.barcode);
            SetDocInputFieldValueFromParameters(row, "dif_document_number", wordParams.ParamsValues, TalmeRex.TTQueryParameterType.document_number);

            row["dif_currency_code"] = DBNull.Value;
            row["dif_currency_label"] = DBNull.Value;
            row["dif_long_date_string"] = dateNow.ToLongDateString();
            row["dif_short_date_string"] = dateNow.ToShortDateString();
            row["dif_time"] = dateNow.ToShortTimeString();
            row["dif_user_code"] = wordParams.UserCode;
            row["dif_user_name"] = wordParams.UserName;


            string inputFilePath = System.IO.Path.GetDirectoryName(wordParams.InputFilePath);

            // Backslashes in the folder path are doubled, e.g. C:\a becomes C:\\a.
            row["dif_document_path"] = inputFilePath.Replace(@"\", @"\\");

            return dataTable;
        }

        private void SetDocInputFieldValueFromParameters(DataRow row, string fieldName, Dictionary<TalmeRex.TTQueryParameterType, object> parameters, TalmeRex.TTQueryParameterType parameterType)
        {
            // The field is null unless the parameter is given.
            row[fieldName] = DBNull.Value;
            foreach (KeyValuePair<TalmeRex.TTQueryParameterType, object> param in parameters)
            {
                if (param.Key.Equals(parameterType))
                {
                    row[fieldName] = param.Value;
                    break;
                }
            }
        }
    }
}
