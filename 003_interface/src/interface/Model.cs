/*
 * Mirrors a 3D scene of corpuses, boards, bores, machinings, fittings and surfaces whose real
 * objects live behind the IApplication handles, and passes UI commands to an IControl. Every
 * wrapper registers its handle in the model's handle-to-wrapper and selection dictionaries when
 * constructed and removes both entries on Destroy. Destroy cascades from corpus to boards to their
 * machinings, bores, fittings and surfaces. Property setters send the change to the application
 * and also update a local cache. Create must supply both interfaces before any entity is built or
 * any forwarding call is made, because every call goes through those fields; Destroy tears down
 * the corpuses and drops the interfaces.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using graficInterface;

namespace Interface {
    /// <summary>
    /// Single shared model; the constructor is private, so Instance is the only way to get one, and
    /// Create/Destroy switch it between usable and idle states any number of times.
    /// </summary>
    public class Model : IDisposable {
        // Get Entities
        public IEnumerable<ENTITY> GetEntities() {
            // Returns the live key collection of the SortedDictionary, ordered by
            // ENTITY.CompareTo; constructing or destroying any entity while a caller enumerates it
            // changes the dictionary and makes the enumeration throw.
            return m_entityByHandle.Keys;
        }

        // Instance
        public static Model Instance {
            get {
                // Built on first access; the returned model still reports IsCreated false until
                // Create is called.
                if (m_pInstance == null) {
                    m_pInstance = new Model();
                }
                return m_pInstance;
            }
        }

        private static Model m_pInstance;

        // Corpuses
        public LinkedList<Corpus>.Enumerator Corpuses {
            // Returns a new struct enumerator on every read; it starts before the first corpus, so
            // MoveNext must be called before Current, and creating or destroying a corpus during
            // the walk invalidates it.
            get { return m_corpusList.GetEnumerator(); }
        }


        /// <summary>
        /// Corpuses in creation order; each Corpus keeps its own LinkedListNode so it can unlink
        /// itself without a search.
        /// </summary>
        private readonly LinkedList<Corpus> m_corpusList = new LinkedList<Corpus>();
        /// <summary>
        /// Wrapper lookup by application handle; each handle may be registered once, since the
        /// Entity constructor uses Add, which throws on a duplicate key.
        /// </summary>
        private readonly SortedDictionary<ENTITY, Entity> m_entityByHandle = new SortedDictionary<ENTITY, Entity>();
        /// <summary>
        /// Selection flag per handle; every new Entity starts at false, and OnSelChange overwrites
        /// or inserts the flag.
        /// </summary>
        private readonly SortedDictionary<ENTITY, bool> m_selByHandle = new SortedDictionary<ENTITY, bool>();

        // Constructor/destructor
        private Model() {
            // Stays false until Create stores the two interfaces.
            m_bCreated = false;
        }
#region Used Functions
        // Application functions.
        protected CORPUSENTITY CreateCorpus() {
            // Each protected helper in this region forwards unchanged to the application
            // interface; before Create or after Destroy that field is null, so calling any of them
            // then throws NullReferenceException.
            return m_applicationInterface.CreateCorpus();
        }

        protected void SetCorpusName(CORPUSENTITY corpusEntity, string name) {
            m_applicationInterface.SetCorpusName(corpusEntity, name);
        }

        protected void SetCorpusTransf(CORPUSENTITY corpusEntity, Vector3 pos, Vector3 rot) {
            m_applicationInterface.SetCorpusTransf(corpusEntity, pos, rot);
        }

        protected void DestroyCorpus(CORPUSENTITY corpusEntity) {
            m_applicationInterface.DestroyCorpus(corpusEntity);
        }

        protected BOARDENTITY CreateBoard(CORPUSENTITY corpusEntity, float fLength, float fWidth, float fThickness) {
            return m_applicationInterface.CreateBoard(corpusEntity, fLength, fWidth, fThickness);
        }

        protected MACHININGENTITY AddBoardMachining(BOARDENTITY boardEntity, Vector3 pos1, Vector3 pos2, Vector3 dir1, Vector3 dir2, float fRadius1, float fRadius2) {
            return m_applicationInterface.AddBoardMachining(boardEntity, pos1, pos2, dir1, dir2, fRadius1, fRadius2);
        }

        protected void RemBoardMachining(MACHININGENTITY machining) {
            m_applicationInterface.RemBoardMachining(machining);
        }

        protected void PickBoard(BOARDENTITY boardEntity, Vector3 pos) {
            m_applicationInterface.PickBoard(boardEntity, pos);
        }

        protected void SetBoardName(BOARDENTITY boardEntity, string name) {
            m_applicationInterface.SetBoardName(boardEntity, name);
        }

        protected void SetBoardTransf(BOARDENTITY boardEntity, Vector3 pos, Vector3 rot) {
            m_applicationInterface.SetBoardTransf(boardEntity, pos, rot);
        }

        protected BOREENTITY AddBoardBore(BOARDENTITY boardEntity, Vector3 pos, Vector3 dir, float fRadius) {
            return m_applicationInterface.AddBoardBore(boardEntity, pos, dir, fRadius);
        }

        protected void RemBoardBore(BOREENTITY bore) {
            m_applicationInterface.RemBoardBore(bore);
        }

        protected void DestroyBoard(BOARDENTITY boardEntity) {
            m_applicationInterface.DestroyBoard(boardEntity);
        }

        protected FITTINGENTITY CreateFitting(CORPUSENTITY corpusEntity, string fileName)
        {
            // Two overloads create a fitting inside a corpus, either from a file or from a 2D
            // contour plus two placements; Fitting's constructors choose between them.
            return m_applicationInterface.CreateFitting(corpusEntity, fileName);
        }
        
        protected FITTINGENTITY CreateFitting(CORPUSENTITY corpusEntity, Vector2[] contour, Vector3 contourPos1, Vector3 contourRot1, Vector3 contourPos2, Vector3 contourRot2)
        {
            return m_applicationInterface.CreateFitting(corpusEntity, contour, contourPos1, contourRot1, contourPos2, contourRot2);
        }

        protected void SetFittingName(FITTINGENTITY fittingEntity, string name) 
        {
            m_applicationInterface.SetFittingName(fittingEntity, name);
        }
        
        protected void SetFittingTransf(FITTINGENTITY fittingEntity, Vector3 pos, Vector3 rot) 
        {
            m_applicationInterface.SetFittingTransf(fittingEntity, pos, rot);
        }

        protected void DestroyFitting(FITTINGENTITY fittingEntity) 
        {
            m_applicationInterface.DestroyFitting(fittingEntity);
        }

        protected void SetSurfaceName(SURFACEENTITY surfaceEntity, string name) 
        {
            m_applicationInterface.SetSurfaceName(surfaceEntity, name);
        }

        protected void SetSurfaceMtrl(SURFACEENTITY surfaceEntity, string mtrl)
        {
            m_applicationInterface.SetSurfaceMtrl(surfaceEntity, mtrl);
        }
#endregion
        // Control functions.
        public void OnClear() {
            // Only forwarded; the model's own corpus list is not cleared here.
            m_controlInterface.OnClear();
        }

        public string OnLoad(string path) {
            // The path goes to the control and its string result comes back unchanged; the paired
            // Update methods likewise return the control's bool as is.
            return m_controlInterface.OnLoad(path);
        }

        public bool OnLoadUpdate() {
            return m_controlInterface.OnLoadUpdate();
        }

        public string OnSaveAs(string path) {
            return m_controlInterface.OnSaveAs(path);
        }

        public bool OnSaveAsUpdate() {
            return m_controlInterface.OnSaveAsUpdate();
        }

        public void OnSave() {
            m_controlInterface.OnSave();
        }

        public bool OnSaveUpdate() {
            return m_controlInterface.OnSaveUpdate();
        }

        public void OnUndo() {
            m_controlInterface.OnUndo();
        }

        public bool OnUndoUpdate() {
            return m_controlInterface.OnUndoUpdate();
        }

        public void OnRedo() {
            m_controlInterface.OnRedo();
        }

        public bool OnRedoUpdate() {
            return m_controlInterface.OnRedoUpdate();
        }

        /// <summary>
        /// Updates the selection flag for a handle coming from outside the model.
        /// </summary>
        public void OnSelChange(ENTITY entity, bool bSel) {
            Entity pEntity;
            // The control is told only when the handle belongs to a registered wrapper, since
            // IControl.OnSelChange takes the wrapper rather than the handle.
            if (m_entityByHandle.TryGetValue(entity, out pEntity)) {
                m_controlInterface.OnSelChange(pEntity, bSel);
            }
            // Remove then Add replaces any earlier flag; the flag is recorded even when no wrapper
            // was found above, so an unknown handle also gains an entry.
            if (m_selByHandle.ContainsKey(entity)) {
                m_selByHandle.Remove(entity);
            }
            m_selByHandle.Add(entity, bSel);
        }

        public bool GetSaveChanges() {
            return m_controlInterface.GetSaveChanges();
        }

        public Control GetControl() {
            return m_controlInterface.GetControl();
        }

        /// <summary>
        /// Export, screenshot and view changes go to the application interface, not to the control.
        /// </summary>
        public bool ExportScene(ExportFmt exportFmt, string filename) {
            return m_applicationInterface.ExportScene(exportFmt, filename);
        }

        public bool SaveScreenshot(string filename) {
            return m_applicationInterface.SaveScreenshot(filename);
        }

        public void SetDefaultView(DefaultViewType defViewType) {
            m_applicationInterface.SetDefaultView(defViewType);
        }

        // Methods
        public void Create(IApplication applicationInterface, IControl controlInterface) {
            // A second Create while already created is ignored, so the first pair of interfaces
            // stays in use until Destroy.
            if (IsCreated()) {
                return;
            }
            m_applicationInterface = applicationInterface;
            m_controlInterface = controlInterface;
            m_bCreated = true;
        }

        public void Destroy() {
            if (!IsCreated()) {
                return;
            }
            // ToArray takes a snapshot because each Corpus.Destroy unlinks itself from
            // m_corpusList; walking the list directly would modify it during enumeration.
            foreach (Corpus pCorpus in m_corpusList.ToArray()) {
                pCorpus.Destroy();
            }
            // The interfaces are dropped only after the corpuses are gone, because Corpus.Destroy
            // and the nested Destroy calls reach the application through m_applicationInterface.
            m_bCreated = false;
            m_controlInterface = null;
            m_applicationInterface = null;
        }

        public bool IsCreated() {
            return m_bCreated;
        }
        #region IDisposable Members
        public void Dispose() {
            // Leaves the singleton in place; the same Instance can be Create-d again afterwards.
            Destroy();
        }
        #endregion

        #region Nested Types

#region Entity
        #region Class Entity
        /// <summary>
        /// Base of every wrapper: holds one application handle and its owning model, and keeps the
        /// model's two dictionaries in step with its lifetime.
        /// </summary>
        public abstract class Entity : IComparable, IDisposable {
            public bool IsSelected {
                get {
                    bool bSel = false;
                    // TryGetValue leaves bSel false when the handle has no entry; after Destroy
                    // the handle is null and SortedDictionary rejects a null key with
                    // ArgumentNullException, so read this only while Exists is true.
                    ParentModel.m_selByHandle.TryGetValue(Handle, out bSel);
                    return bSel;
                }
            }
            public Model ParentModel {
                get { return m_model; }
            }
            public ENTITY Handle {
                get { return m_handle; }
            }

            public bool Exists {
                // Only says whether Destroy has run on this wrapper; the application is not asked.
                get { return m_handle != null; }
            }
            #region Constructors

            /// <summary>
            /// Runs before any subclass constructor body, after the base(...) argument has already
            /// created the application object; registration happens here so subclasses can rely on
            /// it.
            /// </summary>
            public Entity(ENTITY handle, Model model) {
                m_handle = handle;
                m_model = model;

                // Throws ArgumentException if the handle is already wrapped, and
                // ArgumentNullException if the application returned null.
                m_model.m_entityByHandle.Add(handle, this);
                m_model.m_selByHandle.Add(handle, false);
            }
            #endregion

            /// <summary>
            /// Subclass overrides do their own cleanup inside an Exists check and call this last,
            /// because it nulls the handle their application calls still need; a second call is a
            /// no-op.
            /// </summary>
            public virtual void Destroy() {
                if(!Exists) {
                    return;
                }
                m_model.m_selByHandle.Remove(m_handle);
                m_model.m_entityByHandle.Remove(m_handle);
                m_handle = null;
            }

            #region IComparable Members

            public virtual int CompareTo(object other) {
                // Equals here is the default unless a subclass overrides it; unequal objects are
                // ordered by hash code, and two different objects with the same hash each compare
                // as -1 against the other.
                if (Equals(other)) {
                    return 0;
                }
                else if (GetHashCode() > other.GetHashCode()) {
                    return 1;
                }
                else {
                    return -1;
                }
            }
            #endregion

            #region IDisposable Members

            public virtual void Dispose() {
                // Destroy is virtual, so disposing a wrapper runs the subclass cascade.
                Destroy();
            }

            #endregion

            private ENTITY m_handle;
            private readonly Model m_model;
        }
        #endregion
        #endregion

#region Corpus
        #region Class Corpus
        /// <summary>
        /// Top-level container: its constructor creates the application corpus, appends itself to
        /// the model's list and pushes name and transform through its setters.
        /// </summary>
        public class Corpus : Entity {
            public LinkedList<Board>.Enumerator Boards {
                get { return m_boardList.GetEnumerator(); }
            }


            public Vector3 Rot {
                get { return m_rot; }
                set {
                    // Sends the new rotation together with the cached position, then caches a new
                    // Vector3 built from value; a null value reaches the application before the
                    // cache is touched.
                    ParentModel.SetCorpusTransf((CORPUSENTITY)Handle, m_pos, value);
                    m_rot = new Vector3(value);
                }
            }

            public Vector3 Pos {
                get { return m_pos; }
                set {
                    // Mirror of the Rot setter: the new position goes out with the cached
                    // rotation.
                    ParentModel.SetCorpusTransf((CORPUSENTITY)Handle, value, m_rot);
                    m_pos = new Vector3(value);
                }
            }

            public string Name {
                get { return m_name; }
                set {
                    ParentModel.SetCorpusName((CORPUSENTITY)Handle, value);
                    m_name = value;
                }
            }

            private readonly LinkedList<Board> m_boardList = new LinkedList<Board>();

            /// <summary>
            /// The base call creates and registers the application corpus before this body runs.
            /// </summary>
            public Corpus(Model model, string name, Vector3 pos, Vector3 dir) : base(model.CreateCorpus(), model) {
                m_node = model.m_corpusList.AddLast(this);
                // Both caches start at ZERO because each transform setter sends the other cached
                // component; e.g. new Corpus(model, "A", p, null) sends SetCorpusName(h, "A"),
                // then SetCorpusTransf(h, p, ZERO) twice, the second from the Rot setter.
                m_pos = Vector3.ZERO;
                m_rot = Vector3.ZERO;
                Name = name;
                // The ?? lets callers pass null for either vector and get the origin or no
                // rotation.
                Pos = pos ?? Vector3.ZERO;
                Rot = dir ?? Vector3.ZERO;
            }


            /// <summary>
            /// Default corpus named "Corpus" at the origin; both nulls become ZERO in the main
            /// constructor.
            /// </summary>
            public Corpus(Model model) : this(model, "Corpus", null, null) {
            }
            public override void Destroy() {
                if (Exists) {
                    // Boards are destroyed first, from a snapshot because each unlinks itself, so
                    // their DestroyBoard calls reach the application while the corpus still
                    // exists.
                    foreach (Board pWin in m_boardList.ToArray()) {
                        pWin.Destroy();
                    }
                    ParentModel.m_corpusList.Remove(m_node);
                    // The handle is still set here; base.Destroy below clears it and unregisters
                    // the wrapper.
                    ParentModel.DestroyCorpus((CORPUSENTITY)Handle);
                }
                base.Destroy();
            }

            private LinkedListNode<Corpus> m_node;
            private string m_name;
            private Vector3 m_pos;
            private Vector3 m_rot;

#region Board
            /// <summary>
            /// Nested inside Corpus so its constructor and Destroy can reach the corpus's private
            /// board list directly.
            /// </summary>
            public class Board : Entity {
                public LinkedList<Fitting>.Enumerator Fittings {
                    get { return m_fittingList.GetEnumerator(); }
                }

                public LinkedList<Bore>.Enumerator Bores {
                    get {
                        return m_boreList.GetEnumerator();
                    }
                }

                public LinkedList<Machining>.Enumerator Machinings {
                    get {
                        return m_machiningList.GetEnumerator();
                    }
                }

                public Surface BottomSurf {
                    get { return m_bottomSurf; }
                }

                public Surface TopSurf {
                    get { return m_topSurf; }
                }

                public Surface FrontSurf {
                    get { return m_frontSurf; }
                }

                public Surface BackSurf {
                    get { return m_backSurf; }
                }

                public Surface RightSurf {
                    get { return m_rightSurf; }
                }

                public Surface LeftSurf {
                    get { return m_leftSurf; }
                }

                public Vector3 PickPos {
                    get { return m_pickPos; }
                    set {
                        // A null value is passed to PickBoard as null; otherwise the application
                        // gets a new Vector3 built from value, while m_pickPos keeps the caller's
                        // own object.
                        Vector3 pPickPos = null;
                        if (value != null) {
                            pPickPos = new Vector3(value);
                        }
                        ParentModel.PickBoard((BOARDENTITY)Handle, pPickPos);
                        m_pickPos = value;
                    }
                }

                public Vector3 Rot {
                    get { return m_rot; }
                    set {
                        // The board itself is sent the new rotation with the cached position.
                        ParentModel.SetBoardTransf((BOARDENTITY)Handle, m_pos, value);
                        m_rot = new Vector3(value);

                        // Fittings keep Pos and Rot relative to the board, so after any board move
                        // each fitting's local matrix is transformed by the new board matrix and
                        // its translation and angles are re-sent; bores and machinings are not
                        // re-sent here.
                        Matrix4 boardMat = new Matrix4(m_pos, m_rot);
                        foreach (Fitting pFit in m_fittingList) {
                            Matrix4 fittingMat = new Matrix4(pFit.Pos, pFit.Rot).Transform(boardMat);
                            ParentModel.SetFittingTransf((FITTINGENTITY)pFit.Handle, fittingMat.GetTranslation(), fittingMat.GetAngles());
                        }
                    }
                }

                public Vector3 Pos {
                    get { return m_pos; }
                    set {
                        // Same as Rot: board first with the cached rotation, then every fitting's
                        // combined transform is recomputed from the new board matrix.
                        ParentModel.SetBoardTransf((BOARDENTITY)Handle, value, m_rot);
                        m_pos = new Vector3(value);

                        Matrix4 boardMat = new Matrix4(m_pos, m_rot);
                        foreach (Fitting pFit in m_fittingList) {
                            Matrix4 fittingMat = new Matrix4(pFit.Pos, pFit.Rot).Transform(boardMat);
                            ParentModel.SetFittingTransf((FITTINGENTITY)pFit.Handle, fittingMat.GetTranslation(), fittingMat.GetAngles());
                        }
                    }
                }

                public string Name {
                    get { return m_name; }
                    set {
                        ParentModel.SetBoardName((BOARDENTITY)Handle, value);
                        m_name = value;
                    }
                }

                public float Depth {
                    get { return m_fDepth; }
                }

                public float Height {
                    get { return m_fLength; }
                }

                public float Width {
                    get { return m_fWidth; }
                }

                public Corpus ParentCorpus {
                    get { return m_corpus; }
                }

                private readonly LinkedList<Machining> m_machiningList = new LinkedList<Machining>();
                private readonly LinkedList<Bore> m_boreList = new LinkedList<Bore>();
                private readonly LinkedList<Fitting> m_fittingList = new LinkedList<Fitting>();

                public Board(Corpus corpus, float fWidth, float fLength, float fDepth, string name, Vector3 pos, Vector3 rot)
                    : base(corpus.ParentModel.CreateBoard((CORPUSENTITY)corpus.Handle, fWidth, fLength, fDepth), corpus.ParentModel) {
                    BOARDENTITY boardEntity = (BOARDENTITY)Handle;

                    m_node = corpus.m_boardList.AddLast(this);
                    m_corpus = corpus;
                    m_fWidth = fWidth;
                    m_fLength = fLength;
                    m_fDepth = fDepth;
                    // Caches start at ZERO for the same reason as in Corpus: each transform setter
                    // sends the other cached component.
                    m_pos = Vector3.ZERO;
                    m_rot = Vector3.ZERO;
                    m_pickPos = null;

                    // Each surface handle must already be filled in by the application; a null one
                    // makes the Entity constructor's Add throw. The two-argument Surface
                    // constructor also sends an empty name and material to the application.
                    m_leftSurf = new Surface(boardEntity.leftSurf, this);
                    m_rightSurf = new Surface(boardEntity.rightSurf, this);
                    m_backSurf = new Surface(boardEntity.backSurf, this);
                    m_frontSurf = new Surface(boardEntity.frontSurf, this);
                    m_topSurf = new Surface(boardEntity.topSurf, this);
                    m_bottomSurf = new Surface(boardEntity.bottomSurf, this);

                    // Surfaces exist before these setters run; Pos and Rot find m_fittingList
                    // empty here, so they only send the board's own transform.
                    Name = name;
                    Pos = pos;
                    Rot = rot;
                }

                /// <summary>
                /// Places the board at the origin with no rotation and the name "Surface".
                /// </summary>
                public Board(Corpus corpus, float fWidth, float fLength, float fDepth)
                    : this(corpus, fWidth, fLength, fDepth, "Surface",
                    Vector3.ZERO, Vector3.ZERO) {
                }

                public override void Destroy() {
                    if (Exists) {
                        // Machinings, bores, fittings and the six board surfaces go into one array
                        // snapshot because each child's Destroy unlinks it from its list; Surface
                        // has no Destroy override, so the surfaces are only unregistered from the
                        // model.
                        foreach (Entity pMach in m_machiningList.Cast<Entity>().Concat(m_boreList).Concat(m_fittingList).Concat(new Surface[] { m_bottomSurf, m_topSurf, m_frontSurf, m_backSurf, m_rightSurf, m_leftSurf }).ToArray()) {
                            pMach.Destroy();
                        }
                        // Unlinked from the corpus and removed from the application only after all
                        // children, so their removal calls still find a live board.
                        m_corpus.m_boardList.Remove(m_node);
                        ParentModel.DestroyBoard((BOARDENTITY)Handle);
                    }
                    base.Destroy();
                }

                /// <summary>
                /// Builds a rounded rectangular pocket as a chain of machining strokes around the
                /// centre pos, from the widest tool radius down to the finishing radius; each
                /// stroke also lands in the board's own machining list, and the returned list holds
                /// only this pocket's strokes.
                /// </summary>
                public LinkedList<Machining> CreatePocket(Vector3 pos, Vector3 rot, float fWidth, float fHeight, float fDepth, float fRounding) {
                    LinkedList<Machining> machinings = new LinkedList<Machining>();

                    // Find the radius to use for pocket based on dimensions and radius.
                    float fMachiningRadius = (float)Math.Max(fRounding, 2.0f);
                    // Half sizes are raised to at least the tool radius, so a pocket smaller than
                    // the tool still yields one stroke of zero length.
                    float fPocketWidthRad = (float)Math.Max(0.5f * fWidth, fMachiningRadius);
                    float fPocketHeightRad = (float)Math.Max(0.5f * fHeight, fMachiningRadius);

                    Matrix4 pocketTransf = new Matrix4(pos, rot);
                    // Depth vector: (0, 0, fDepth) turned by the pocket's rotation only, used as
                    // both stroke directions.
                    Vector3 pocketDir = new Matrix4(Vector3.ZERO, rot).Transform(new Vector3(0.0f, 0.0f, fDepth));

                    bool firstDone = false;
                    // Radius shrinks by a factor of 0.15 per pass until it is no larger than 0.15
                    // of the tool radius; the start value is at least the tool radius, so at least
                    // one pass runs. E.g. width 100, height 40, rounding 2: passes use radii 20, 3
                    // and then 2 (0.45 raised to the minimum), then stop at 0.0675, giving 9
                    // strokes.
                    for (float fRadius = Math.Min(fPocketWidthRad, fPocketHeightRad); fRadius > fMachiningRadius * 0.15f; fRadius *= 0.15f) {
                        // Every stroke radius is kept at or above the tool radius.
                        float fCurrRad = (float)Math.Max(fRadius, fMachiningRadius);

                        // Stroke centres are inset from the pocket edge by the current radius;
                        // with the example's first pass, 50 - 20 = 30 and 20 - 20 = 0.
                        float fCenterWidth = fPocketWidthRad - fCurrRad;
                        float fCenterHeight = fPocketHeightRad - fCurrRad;

                        // If it's the first circle then it becomes a line.
                        if (!firstDone) {
                            // The first stroke runs along the longer inset axis from -offset to
                            // +offset, in the example from (-30, 0, 0) to (30, 0, 0) with radius
                            // 20; equal insets choose the height axis.
                            Vector3 lineTransf = fCenterWidth > fCenterHeight ? new Vector3(fCenterWidth, 0.0f, 0.0f) : new Vector3(0.0f, fCenterHeight, 0.0f);
                            machinings.AddLast(new Machining(this, pocketTransf.Transform(lineTransf * -1.0f), pocketTransf.Transform(lineTransf), pocketDir, pocketDir, fCurrRad, fCurrRad));
                            firstDone = true;
                        }
                        else {
                            var pocketCoord = new[] { 
                                new Vector3(-fCenterWidth, -fCenterHeight, 0.0f), 
                                new Vector3(-fCenterWidth, fCenterHeight, 0.0f), 
                                new Vector3(fCenterWidth, fCenterHeight, 0.0f), 
                                new Vector3(fCenterWidth, -fCenterHeight, 0.0f) 
                            };

                            // Starts at the last corner and wraps, so the four strokes run 3 to 0,
                            // 0 to 1, 1 to 2 and 2 to 3, closing the rectangle.
                            for (int i = pocketCoord.Length - 1, j = 0; j < pocketCoord.Length; i = j++) {
                                machinings.AddLast(new Machining(this, pocketTransf.Transform(pocketCoord[i]), pocketTransf.Transform(pocketCoord[j]), pocketDir, pocketDir, fCurrRad, fCurrRad));
                            }
                        }
                    }

                    return machinings;
                }

                public LinkedList<Machining> CreatePocket(Vector3 pos, Vector3 rot, float fWidth, float fHeight, float fDepth) {
                    // Uses rounding 2, the same as the minimum tool radius in the full overload.
                    return CreatePocket(pos, rot, fWidth, fHeight, fDepth, 2.0f);
                }

                /// <summary>
                /// Approximates a circular arc from pos1 to pos2, around the axis dir, with
                /// straight machining strokes of radius fMachiningRadius; ccw picks the side of the
                /// centre and big picks the larger arc.
                /// </summary>
                public LinkedList<Machining> CreateArc(Vector3 pos1, Vector3 pos2, Vector3 dir, float fRadius, float fMachiningRadius, bool ccw, bool big) {
                    LinkedList<Machining> machinings = new LinkedList<Machining>();

                    float fMinRadius = 2.0f;
                    float fEpsilon = 0.1f;

                    // This math assume the line direction to be normalized.
                    Vector3 lineDir = new Vector3(dir);
                    // Normalize's result is compared against the threshold, so a direction shorter
                    // than 0.1 is replaced by the unit Z axis.
                    if (lineDir.Normalize() < fEpsilon) {
                        lineDir = Vector3.UNITZ;
                    }

                    Vector3 chordDir = pos2 - pos1;
                    // Perpendicular to both the axis and the chord, it points from the chord
                    // toward the arc's centre line.
                    Vector3 radiusDir = lineDir.Cross(chordDir);
                    // When the chord is almost parallel to the axis or the two points coincide,
                    // the cross product is too short, so any perpendicular to the axis is built
                    // instead.
                    if (radiusDir.Normalize() < fEpsilon) {
                        Vector3 absDir = new Vector3(lineDir.X * lineDir.X, lineDir.Y * lineDir.Y, lineDir.Z * lineDir.Z);
                        // n is the index of the smallest squared component; zeroing that component
                        // and swapping the other two with a sign change gives a vector
                        // perpendicular to lineDir, e.g. for n == 0, (0, z, -y) dot (x, y, z) = yz
                        // - zy = 0.
                        int n = absDir.X <= absDir.Y ? (absDir.X <= absDir.Z ? 0 : 2) : (absDir.Y <= absDir.Z ? 1 : 2);
                        if (n == 0) {
                            radiusDir = new Vector3(0.0f, lineDir.Z, -lineDir.Y);
                        }
                        else if (n == 1) {
                            radiusDir = new Vector3(-lineDir.Z, 0.0f, lineDir.X);
                        }
                        else {
                            radiusDir = new Vector3(lineDir.Y, -lineDir.X, 0.0f);
                        }
                        radiusDir.Normalize();
                    }
                    // Lies in the plane perpendicular to the axis and runs along the chord's
                    // projection onto that plane.
                    Vector3 tempRadiusDir = radiusDir.Cross(lineDir);
                    tempRadiusDir.Normalize();

                    // pos3 is pos2 projected into the plane through pos1 perpendicular to the
                    // axis, so the circle is solved in 2D.
                    Vector3 pos3 = pos1 + tempRadiusDir * tempRadiusDir.Dot(chordDir);
                    float fChordLength = (pos3 - pos1).Length();

                    // The radius is raised to at least half the chord and at least 2; when it is
                    // exactly half the chord, the distance to the centre below is 0 and the arc is
                    // a half circle.
                    float fCircleRad = Math.Max(Math.Max(fRadius, fChordLength * 0.5f), fMinRadius);
                    Vector3 mid = (pos1 + pos3) * 0.5f;
                    // Distance from chord midpoint to centre by Pythagoras, with the square
                    // clamped at zero so rounding cannot produce a NaN from Sqrt.
                    float fDistCenter = (float)Math.Sqrt(Math.Max(fCircleRad * fCircleRad - (mid - pos1).Length() * (mid - pos1).Length(), 0.0f));
                    Vector3 center = (pos1 + pos3) * 0.5f + radiusDir * (ccw ? -fDistCenter : fDistCenter);
                    Vector3 centerToPos1 = pos1 - center;
                    Vector3 centerToPos2 = pos2 - center;
                    centerToPos2.Normalize();
                    centerToPos1.Normalize();

                    // Half the angle between the two centre-to-end directions; the dot product is
                    // clamped to [-1, 1] because rounding can push it just outside Acos's domain.
                    float fAngle = (float)Math.Acos(Math.Max(Math.Min(centerToPos1.Dot(centerToPos2), 1.0f), -1.0f)) * 0.5f;
                    // Fraction of a full turn that the arc covers: the small arc spans 2 * fAngle
                    // of 2 * PI, the big arc the remainder.
                    float fPercent = (float)((big ? Math.PI - fAngle : fAngle) / Math.PI);
                    // With sag limit e = 0.1, Sqrt((2R - e) * e) is the half chord of a segment
                    // whose sag is e, so PI / Asin(halfChord / R) is the segment count for a full
                    // circle. E.g. R = 10: Sqrt(1.99) / 10 = 0.1411, Asin = 0.1415, PI / 0.1415 =
                    // 22.2, and a quarter turn (fPercent 0.25) gives Ceiling(5.55) = 6 segments.
                    int nBaseDivider = (int)Math.Ceiling(Math.PI / Math.Asin(Math.Sqrt((fCircleRad * 2.0f - fEpsilon) * fEpsilon) / fCircleRad) * fPercent);
                    if (nBaseDivider < 1) {
                        nBaseDivider = 1;
                    }

                    Vector3[] machiningPos = new Vector3[nBaseDivider + 1];
                    for (int i = 0; i <= nBaseDivider; ++i) {
                        float fState = (float)i / (float)nBaseDivider;
                        // The small arc runs from -fAngle to +fAngle around its apex; the big arc
                        // runs from fAngle to 2 * PI - fAngle, through the point opposite the
                        // apex.
                        float fSegAngle = (float)(big ? fAngle + (Math.PI * 2.0f - 2 * fAngle) * fState : (fState - 0.5f) * 2 * fAngle);
                        Matrix4 mat = new Matrix4(lineDir, fSegAngle, Vector3.ZERO);
                        // Each point is radiusDir, flipped for clockwise, turned by
                        // Matrix4(lineDir, angle, ZERO), scaled by the circle radius and offset
                        // from the centre; angle 0 gives the apex.
                        var v = center + mat.Transform(radiusDir * (ccw ? 1.0f : -1.0f)) * fCircleRad;
                        machiningPos[i] = v;
                    }

                    int l = 0;
                    // l trails i by one, so consecutive points form nBaseDivider strokes; each
                    // uses the caller's dir rather than the normalized lineDir.
                    for (int i = 1; i < machiningPos.Length; l = i++) {
                        machinings.AddLast(new Machining(this, machiningPos[l], machiningPos[i], dir, dir, fMachiningRadius, fMachiningRadius));
                    }

                    return machinings;
                }

                private LinkedListNode<Board> m_node;
                private Corpus m_corpus;
                private float m_fWidth;
                private float m_fLength;
                private float m_fDepth;
                private string m_name;
                private Vector3 m_pos;
                private Vector3 m_rot;
                private Vector3 m_pickPos;
                private Surface m_leftSurf;
                private Surface m_rightSurf;
                private Surface m_backSurf;
                private Surface m_frontSurf;
                private Surface m_topSurf;
                private Surface m_bottomSurf;

                #region Bore
                /// <summary>
                /// Fixed drilled hole: geometry is set once through AddBoardBore and has no
                /// setters, so changing a bore means destroying it and creating a new one.
                /// </summary>
                public class Bore : Entity {
                    public float Radius {
                        get { return m_fRadius; }
                    }

                    public Vector3 Dir {
                        get { return m_dir; }
                    }

                    public Vector3 Pos {
                        get { return m_pos; }
                    }

                    public Board ParentBoard {
                        get { return m_board; }
                    }

                    public Bore(Board board, Vector3 pos, Vector3 dir, float fRadius)
                        : base(board.ParentModel.AddBoardBore((BOARDENTITY)board.Handle, pos, dir, fRadius), board.ParentModel) {
                        // The new bore is appended to its board's list, which Board.Destroy walks
                        // to remove it.
                        m_node = board.m_boreList.AddLast(this);
                        m_board = board;
                        m_pos = new Vector3(pos);
                        m_dir = new Vector3(dir);
                        m_fRadius = fRadius;
                    }

                    public override void Destroy() {
                        if (Exists) {
                            // Unlinked locally, then removed from the application, before
                            // base.Destroy clears the handle the cast needs.
                            m_board.m_boreList.Remove(m_node);
                            ParentModel.RemBoardBore((BOREENTITY)Handle);
                        }
                        base.Destroy();
                    }

                    private LinkedListNode<Bore> m_node;
                    private Board m_board;
                    private Vector3 m_pos;
                    private Vector3 m_dir;
                    private float m_fRadius;
                }
                #endregion

#region Fitting
                /// <summary>
                /// Part mounted on a board but created in the application under the board's corpus;
                /// its Pos and Rot are kept relative to the board, and the application always
                /// receives the combined world transform.
                /// </summary>
                public class Fitting : Entity {
                    public Surface Surf {
                        get { return m_surf; }
                    }

                    public Vector3 Rot {
                        get { return m_rot; }
                        set {
                            // Unlike other setters, the value is cached first, because the
                            // combined matrix is built from the cached pos and rot and the parent
                            // board's current transform.
                            m_rot = new Vector3(value);
                            Matrix4 fittingMat = new Matrix4(m_pos, m_rot).Transform(new Matrix4(this.ParentBoard.Pos, this.ParentBoard.Rot));
                            ParentModel.SetFittingTransf((FITTINGENTITY)Handle, fittingMat.GetTranslation(), fittingMat.GetAngles());
                        }
                    }
                    public Vector3 Pos {
                        get { return m_pos; }
                        set {
                            m_pos = new Vector3(value);
                            Matrix4 fittingMat = new Matrix4(m_pos, m_rot).Transform(new Matrix4(this.ParentBoard.Pos, this.ParentBoard.Rot));
                            ParentModel.SetFittingTransf((FITTINGENTITY)Handle, fittingMat.GetTranslation(), fittingMat.GetAngles());
                        }
                    }
                    public string Name {
                        get { return m_name; }
                        set {
                            ParentModel.SetFittingName((FITTINGENTITY)Handle, value);
                            m_name = value;
                        }
                    }

                    public string Filename {
                        get { return m_filename; }
                    }

                    public Model.Corpus.Board ParentBoard {
                        get { return m_board; }
                    }

                    // Creation with contour
                    public Fitting(Board board, Vector2[] contour, Vector3 contourPos1, Vector3 contourRot1, Vector3 contourPos2, Vector3 contourRot2, Vector3 pos, Vector3 rot)
                        : base(board.ParentModel.CreateFitting((CORPUSENTITY)board.ParentCorpus.Handle, contour, contourPos1, contourRot1, contourPos2, contourRot2), board.ParentModel) {
                        FITTINGENTITY fittingEntity = (FITTINGENTITY)Handle;

                        m_node = board.m_fittingList.AddLast(this);
                        // m_board must be set before the Pos and Rot setters below, because they
                        // read ParentBoard.
                        m_board = board;
                        m_filename = "";
                        m_pos = Vector3.ZERO;
                        m_rot = Vector3.ZERO;
                        // The fitting's single surface is named "Surface" with an empty material,
                        // both sent to the application.
                        m_surf = new Surface(fittingEntity.surf, this, "Surface", "");

                        Name = "Fitting";
                        // Pos is sent with rotation ZERO first, then Rot re-sends the final pair.
                        Pos = pos;
                        Rot = rot;
                    }
                    /// <summary>
                    /// Contour fitting at the board's origin with no extra rotation.
                    /// </summary>
                    public Fitting(Board board, Vector2[] contour, Vector3 contourPos1, Vector3 contourRot1, Vector3 contourPos2, Vector3 contourRot2)
                        : this(board, contour, contourPos1, contourRot1, contourPos2, contourRot2, Vector3.ZERO, Vector3.ZERO) {
                    }

                    // Creation with file
                    public Fitting(Board board, string filename, string name, Vector3 pos, Vector3 rot)
                        : base(board.ParentModel.CreateFitting((CORPUSENTITY)board.ParentCorpus.Handle, filename), board.ParentModel) {
                        FITTINGENTITY fittingEntity = (FITTINGENTITY)Handle;

                        m_node = board.m_fittingList.AddLast(this);
                        m_board = board;
                        m_filename = filename;
                        m_pos = Vector3.ZERO;
                        m_rot = Vector3.ZERO;
                        m_surf = new Surface(fittingEntity.surf, this, "Surface", "");

                        Name = name;
                        Pos = pos;
                        Rot = rot;
                    }
                    /// <summary>
                    /// File fitting named "Fitting" at the board's origin.
                    /// </summary>
                    public Fitting(Board board, string filename)
                        : this(board, filename, "Fitting", Vector3.ZERO, Vector3.ZERO) {
                    }

                    public override void Destroy() {
                        if (Exists) {
                            // Surface.Destroy only unregisters the wrapper; the application
                            // fitting is then removed as a whole.
                            m_surf.Destroy();
                            m_board.m_fittingList.Remove(m_node);
                            ParentModel.DestroyFitting((FITTINGENTITY)Handle);
                        }
                        base.Destroy();
                    }

                    private LinkedListNode<Fitting> m_node;
                    private Board m_board;
                    private string m_filename;
                    private string m_name;
                    private Vector3 m_pos;
                    private Vector3 m_rot;
                    private Surface m_surf;
                }
                #endregion

#region Machining
                /// <summary>
                /// Single tool stroke from Pos1 to Pos2 with per-end directions and radii; geometry
                /// is fixed after AddBoardMachining and the three surfaces come from the handle the
                /// application returns.
                /// </summary>
                public class Machining : Entity {

                    public Surface BottomSurf {
                        get { return m_bottomSurf; }
                    }

                    public Surface WallsSurf {
                        get { return m_wallsSurf; }
                    }

                    public Surface TopSurf {
                        get { return m_topSurf; }
                    }

                    public float Radius2 {
                        get { return m_fRadius2; }
                    }

                    public float Radius1 {
                        get { return m_fRadius1; }
                    }
                    public Vector3 Dir2 {
                        get { return m_dir2; }
                    }

                    public Vector3 Dir1 {
                        get { return m_dir1; }
                    }

                    public Vector3 Pos2 {
                        get { return m_pos2; }
                    }

                    public Vector3 Pos1 {
                        get { return m_pos1; }
                    }

                    public Board ParentBoard {
                        get { return m_board; }
                    }

                    public Machining(Board board, Vector3 pos1, Vector3 pos2, Vector3 dir1, Vector3 dir2, float fRadius1, float fRadius2)
                        : base(board.ParentModel.AddBoardMachining((BOARDENTITY)board.Handle, pos1, pos2, dir1, dir2, fRadius1, fRadius2), board.ParentModel) {
                        MACHININGENTITY machiningEntity = (MACHININGENTITY)Handle;

                        m_node = board.m_machiningList.AddLast(this);
                        m_board = board;
                        m_pos1 = new Vector3(pos1);
                        m_pos2 = new Vector3(pos2);
                        m_dir1 = new Vector3(dir1);
                        m_dir2 = new Vector3(dir2);
                        m_fRadius1 = fRadius1;
                        m_fRadius2 = fRadius2;
                        // All three surfaces are named "Surface" with an empty material, each sent
                        // to the application during construction.
                        m_topSurf = new Surface(machiningEntity.topSurf, this, "Surface", "");
                        m_wallsSurf = new Surface(machiningEntity.wallsSurf, this, "Surface", "");
                        m_bottomSurf = new Surface(machiningEntity.bottomSurf, this, "Surface", "");
                    }

                    public override void Destroy() {
                        if (Exists) {
                            // Surfaces are unregistered before the machining is unlinked and
                            // removed from the application.
                            foreach (Entity pSurf in new Surface[] { m_bottomSurf, m_wallsSurf, m_topSurf }) {
                                pSurf.Destroy();
                            }
                            m_board.m_machiningList.Remove(m_node);
                            ParentModel.RemBoardMachining((MACHININGENTITY)Handle);
                        }
                        base.Destroy();
                    }

                    private LinkedListNode<Machining> m_node;
                    private Board m_board;
                    private Vector3 m_pos1;
                    private Vector3 m_pos2;
                    private Vector3 m_dir1;
                    private Vector3 m_dir2;
                    private float m_fRadius1;
                    private float m_fRadius2;
                    private Surface m_topSurf;
                    private Surface m_wallsSurf;
                    private Surface m_bottomSurf;
                }
#endregion
            }
#endregion

            #region Class Surface
            /// <summary>
            /// Wrapper for a face whose handle belongs to a board, fitting or machining; it sits in
            /// no list, so its parent's Destroy is what unregisters it.
            /// </summary>
            public class Surface : Entity {

                public string Mtrl {
                    get { return m_mtrl; }
                    set {
                        // Sends the material to the application first, then caches it.
                        ParentModel.SetSurfaceMtrl((SURFACEENTITY)Handle, value);
                        m_mtrl = value;
                    }
                }

                public string Name {
                    get { return m_name; }
                    set {
                        ParentModel.SetSurfaceName((SURFACEENTITY)Handle, value);
                        m_name = value;
                    }
                }

                public Entity ParentEntity {
                    get { return m_parent; }
                }

                /// <summary>
                /// Name and Mtrl go through their setters, so the application receives both at
                /// construction.
                /// </summary>
                public Surface(SURFACEENTITY handle, Entity parent, string name, string mtrl)
                    : base(handle, parent.ParentModel) {
                    m_parent = parent;
                    Name = name;
                    Mtrl = mtrl;
                }
                /// <summary>
                /// Empty name and material; Board's six faces use this overload.
                /// </summary>
                public Surface(SURFACEENTITY handle, Entity parent)
                    : this(handle, parent, "", "") {
                }

                private Entity m_parent;
                private string m_name;
                private string m_mtrl;
            }
            #endregion
        }
        #endregion
#endregion

#region Interface

        #region Class Entities
        /// <summary>
        /// Base of the application's opaque handles; the model sorts and looks up wrappers by
        /// these, so CompareTo decides dictionary identity.
        /// </summary>
        public abstract class ENTITY: IComparable {
            public nuint NativeEntityPtr { get; set; }

            #region IComparable Members

            public virtual int CompareTo(object other) {
                if (Equals(other)) {
                    return 0;
                }
                else if (GetHashCode() != other.GetHashCode()) {
                    // Objects whose hashes differ are ordered by hash code.
                    return GetHashCode() > other.GetHashCode() ? 1 : -1;
                }
                else {
                    // Equal hashes fall back to comparing native pointers as unsigned values; the
                    // cast throws InvalidCastException when other is not an ENTITY.
                    return ((ulong)NativeEntityPtr).CompareTo((ulong)((ENTITY)other).NativeEntityPtr);
                }
            }
            #endregion
        }
        public abstract class BOREENTITY: ENTITY {
        }
        public abstract class SURFACEENTITY: ENTITY {
        }
        public abstract class MACHININGENTITY: ENTITY {
            /// <summary>
            /// Null until the application fills them; the Machining constructor wraps all three.
            /// </summary>
            public SURFACEENTITY topSurf = null;
            public SURFACEENTITY wallsSurf = null;
            public SURFACEENTITY bottomSurf = null;
        }
        public abstract class BOARDENTITY: ENTITY {
            /// <summary>
            /// The Board constructor wraps each of these six, so the application must set them
            /// before returning from CreateBoard.
            /// </summary>
            public SURFACEENTITY leftSurf = null;
            public SURFACEENTITY rightSurf = null;
            public SURFACEENTITY backSurf = null;
            public SURFACEENTITY frontSurf = null;
            public SURFACEENTITY topSurf = null;
            public SURFACEENTITY bottomSurf = null;
        }
        public abstract class FITTINGENTITY: ENTITY {
            /// <summary>
            /// Wrapped by both Fitting constructors; it must be non-null when CreateFitting
            /// returns.
            /// </summary>
            public SURFACEENTITY surf = null;
        }
        public abstract class CORPUSENTITY: ENTITY {
        };
        #endregion       

        #region Class IApplication
        /// <summary>
        /// Implemented outside Model; each Create or Add call returns a new handle that the model
        /// wraps and registers, and the matching Destroy or Rem call ends it.
        /// </summary>
        public interface IApplication {
            #region Corpus methods.
            CORPUSENTITY CreateCorpus();
            void SetCorpusName(CORPUSENTITY corpusEntity, string name);
            void SetCorpusTransf(CORPUSENTITY corpusEntity, Vector3 pos, Vector3 rot);
            void DestroyCorpus(CORPUSENTITY corpusEntity);
            #endregion

            #region Board methods.
            /// <summary>
            /// The Board constructor passes its width, length and depth arguments here in that
            /// order.
            /// </summary>
            BOARDENTITY CreateBoard(CORPUSENTITY corpusEntity, float fLength, float fWidth, float fThickness);
            MACHININGENTITY AddBoardMachining(BOARDENTITY boardEntity, Vector3 pos1, Vector3 pos2, Vector3 dir1, Vector3 dir2, float fRadius1, float fRadius2);
            void RemBoardMachining(MACHININGENTITY machining);
            void PickBoard(BOARDENTITY boardEntity, Vector3 pos);
            void SetBoardName(BOARDENTITY boardEntity, string name);
            void SetBoardTransf(BOARDENTITY boardEntity, Vector3 pos, Vector3 rot);
            BOREENTITY AddBoardBore(BOARDENTITY boardEntity, Vector3 pos, Vector3 dir, float fRadius);
            void RemBoardBore(BOREENTITY bore);
            void DestroyBoard(BOARDENTITY boardEntity);
            #endregion

            #region Fitting methods
            FITTINGENTITY CreateFitting(Model.CORPUSENTITY corpusEntity, Vector2[] contour, Vector3 contourPos1, Vector3 contourRot1, Vector3 contourPos2, Vector3 contourRot2);
            FITTINGENTITY CreateFitting(Model.CORPUSENTITY corpusEntity, string fileName);
            void SetFittingName(FITTINGENTITY fittingEntity, string name);
            void SetFittingTransf(FITTINGENTITY fittingEntity, Vector3 pos, Vector3 rot);
            void DestroyFitting(FITTINGENTITY fittingEntity);
            #endregion

            #region SURFACE methods
            void SetSurfaceName(SURFACEENTITY surfaceEntity, string name);
            void SetSurfaceMtrl(SURFACEENTITY surfaceEntity, string mtrl);
            #endregion
            #region Misc.           
            bool ExportScene(ExportFmt exportFmt, string filename);
            bool SaveScreenshot(string filename);
            void SetDefaultView(DefaultViewType defViewType);
            #endregion
        }
        #endregion

        #region Class IControl
        /// <summary>
        /// Receives UI commands and selection changes from the model; the selection call gets the
        /// registered wrapper, not the raw handle.
        /// </summary>
        public interface IControl {
            void OnClear();
            string OnLoad(string path);
            bool OnLoadUpdate();
            string OnSaveAs(string path);
            bool OnSaveAsUpdate();
            void OnSave();
            bool OnSaveUpdate();
            void OnUndo();
            bool OnUndoUpdate();
            void OnRedo();
            bool OnRedoUpdate();
            void OnSelChange(Entity entity, bool bSel);
            bool GetSaveChanges();
            Control GetControl();
        }	//IControl
        #endregion	//End of class/interface: IControl

        /// <summary>
        /// Passed unchanged to SetDefaultView; values run consecutively from Top = 0 to ISO4 = 9.
        /// </summary>
        public enum DefaultViewType {
            Top = 0,
            Left,
            Front,
            Right,
            Rear,
            Bottom,
            ISO1,
            ISO2,
            ISO3,
            ISO4
        };

        /// <summary>
        /// SKP is an alias with the same value 0 as the first member, so a switch over this enum
        /// can list only one of the two.
        /// </summary>
        public enum ExportFmt { SketchUp = 0, SKP = SketchUp, VRML2 = 1 };

#endregion
        #endregion

        // Members
        Model.IApplication m_applicationInterface;
        /// <summary>
        /// Both interfaces are non-null only between Create and Destroy.
        /// </summary>
        Model.IControl m_controlInterface;
        /// <summary>
        /// Set only by Create and cleared only by Destroy.
        /// </summary>
        bool m_bCreated;
    }
}
