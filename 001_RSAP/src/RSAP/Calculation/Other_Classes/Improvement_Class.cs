/*
 * Keeps one Measure object for each improvement code and gives most of them a starting category.
 * Every field is created when the object is built, so each property returns a ready value and
 * never null. The constructor then sets Catagory to 5 for most codes and to 6 for J2, Z1 to Z5 and
 * Q2. Callers reach a measure only through its read-only property, so the object behind each name
 * is fixed for the life of this instance.
 */
namespace RSAP.Calculation.Other_Classes
{
    public class Improvement_Class
    {
        /// <summary>
        /// Returns the same fixed text for every instance, whatever the measures hold, so two
        /// objects look alike in lists or debug output.
        /// </summary>
        public override string ToString()
        {
            return "Improvement";
        }

        /// <summary>
        /// Each field is created here rather than on first use, so a measure already exists before
        /// the constructor body runs and the constructor can set its category straight away.
        /// </summary>
        private Measure _A = new Measure();
        private Measure _A2 = new Measure();
        private Measure _A3 = new Measure();
        private Measure _B = new Measure();
        private Measure _W1 = new Measure();
        private Measure _W2 = new Measure();
        private Measure _E2 = new Measure();
        private Measure _C = new Measure();
        private Measure _D = new Measure();
        private Measure _E = new Measure();
        private Measure _F = new Measure();
        private Measure _G = new Measure();
        private Measure _H = new Measure();
        private Measure _J = new Measure();
        private Measure _K = new Measure();
        private Measure _J2 = new Measure();
        private Measure _Z1 = new Measure();
        private Measure _Z2 = new Measure();
        private Measure _Z3 = new Measure();
        private Measure _Z4 = new Measure();
        private Measure _Z5 = new Measure();
        private Measure _EP = new Measure();
        private Measure _I = new Measure();
        private Measure _R = new Measure();
        private Measure _S = new Measure();
        private Measure _T = new Measure();
        private Measure _T2 = new Measure();
        private Measure _L = new Measure();
        private Measure _L2 = new Measure();
        private Measure _M = new Measure();
        private Measure _Q = new Measure();
        private Measure _Q1 = new Measure();
        private Measure _Q2 = new Measure();
        private Measure _B4 = new Measure();
        private Measure _Y = new Measure();
        private Measure _Y2 = new Measure();
        private Measure _N = new Measure();
        private Measure _O = new Measure();
        private Measure _O2 = new Measure();
        private Measure _O3 = new Measure();
        private Measure _P = new Measure();
        private Measure _X = new Measure();

        /// <summary>
        /// U, V and V2 are built the same way as the fields above; only U and V are given a
        /// category in the constructor.
        /// </summary>
        private Measure _U = new Measure();
        private Measure _V = new Measure();
        private Measure _V2 = new Measure();       

        /// <summary>
        /// Only sets categories; every other value of each measure stays as Measure itself sets it.
        /// O2, O3 and V2 are not assigned here, so their category is whatever Measure starts with.
        /// </summary>
        public Improvement_Class ()
        {
            // Category 5 is the starting value for most codes and can be changed later through the
            // matching property.
            this._A.Catagory = 5;
            this._A2.Catagory = 5;
            this._A3.Catagory = 5;
            this._B.Catagory = 5;
            this._W1.Catagory = 5;
            this._W2.Catagory = 5;
            this._E2.Catagory = 5;
            this._C.Catagory = 5; 
            this._D.Catagory = 5;
            this._E.Catagory = 5;
            this._F.Catagory = 5;
            this._G.Catagory = 5;
            this._H.Catagory = 5;
            this._J.Catagory = 5;
            this._K.Catagory = 5;
            // J2 and the Z1 to Z5 group start at category 6 instead of 5, the only block here set
            // to a different value.
            this._J2.Catagory = 6;
            this._Z1.Catagory = 6;
            this._Z2.Catagory = 6;
            this._Z3.Catagory = 6;
            this._Z4.Catagory = 6;
            this._Z5.Catagory = 6;
            this._EP.Catagory = 5;
            this._I.Catagory = 5;
            this._R.Catagory = 5;
            this._S.Catagory = 5;
            this._T.Catagory = 5;
            this._T2.Catagory = 5;
            this._L.Catagory = 5;
            this._L2.Catagory = 5;
            this._M.Catagory = 5;
            this._Q.Catagory = 5;
            this._Q1.Catagory = 5;
            // Q2 also starts at 6, unlike Q and Q1 next to it, which stay at 5.
            this._Q2.Catagory = 6;
            this._B4.Catagory = 5;
            this._Y.Catagory = 5;
            this._Y2.Catagory = 5;
            this._N.Catagory = 5;
            this._O.Catagory = 5;
            this._P.Catagory = 5;
            this._X.Catagory = 5;
            this._U.Catagory = 5;
            this._V.Catagory = 5;
        }


     

        /// <summary>
        /// Each property returns exactly what is stored in its field and has no setter, so code
        /// outside this class can read a measure but can never point a name at a different one.
        /// </summary>
        public Measure A
        {
            get { return this._A; }
        }
        public Measure A2
        {
            get { return this._A2; }
        }

        public Measure A3
        {
            get { return this._A3; }
        }


        public Measure B
        {
            get { return this._B; }
        }
        public Measure W1
        {
            get { return this._W1; }
        }
        public Measure W2
        {
            get { return this._W2; }
        }

        public Measure E2
        {
            get { return this._E2; }
        }



        public Measure C
        {
            get { return this._C; }
        }
        public Measure D
        {
            get { return this._D; }
        }
        public Measure E
        {
            get { return this._E; }
        }
        public Measure F
        {
            get { return this._F; }
        }
        public Measure G
        {
            get { return this._G; }
        }
        public Measure H
        {
            get { return this._H; }
        }
        public Measure J
        {
            get { return this._J; }
        }
        public Measure K
        {
            get { return this._K; }
        }
        public Measure J2
        {
            get { return this._J2; }
        }
        public Measure Z1
        {
            get { return this._Z1; }
        }
        public Measure Z2
        {
            get { return this._Z2; }
        }
        public Measure Z3
        {
            get { return this._Z3; }
        }
        public Measure Z4
        {
            get { return this._Z4; }
        }
        public Measure Z5
        {
            get { return this._Z5; }
        }
        public Measure EP
        {
            get { return this._EP; }
        }
        public Measure I
        {
            get { return this._I; }
        }
        public Measure R
        {
            get { return this._R; }
        }
        public Measure S
        {
            get { return this._S; }
        }
        public Measure T
        {
            get { return this._T; }
        }
        public Measure T2
        {
            get { return this._T2; }
        }
        public Measure L
        {
           get { return this._L; }
        }
        public Measure L2
        {
           get { return this._L2; }
        }
        public Measure M
        {
           get { return this._M; }
        }



        public Measure Q
        {
            get { return this._Q; }
        }

        public Measure Q1
        {
            get { return this._Q1; }
        }

        public Measure Q2
        {
            get { return this._Q2; }
        }

        public Measure B4
        {
            get { return this._B4; }
        }
        public Measure Y
        {
            get { return this._Y; }
        }
        public Measure Y2
        {
            get { return this._Y2; }
        }
        public Measure N
        {
            get { return this._N; }
        }
        public Measure O
        {
            get { return this._O; }
        }
        public Measure O2
        {
            get { return this._O2; }
        }
        public Measure O3
        {
            get { return this._O3; }
        }
        public Measure P
        {
            get { return this._P; }
        }
        public Measure X
        {
            get { return this._X; }
        }
        public Measure U
        {
            get { return this._U; }
        }

        public Measure V
        {
            get { return this._V; }
        }
        /// <summary>
        /// V2 is exposed like the rest even though the constructor gives it no category.
        /// </summary>
        public Measure V2
        {
            get { return this._V2; }
        }



    }
}
