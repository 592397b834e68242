/*
 * Keeps one shared SQLite connection for the app and puts every table read and write behind a
 * singleton that is created the first time it is used. The private constructor gets the connection
 * through Xamarin.Forms' DependencyService and creates all eleven tables before any other member
 * can run. The seeding methods fill fixed data. SeedData loads the built-in name lists once,
 * guarded by a SeedTable marker row. SetupDashboardContent, SetupCheckList and SetupTools build
 * content on demand and can be called on their own. The other methods are small queries and
 * updates. Several of them look up one row by key or id and return null, or do nothing, when no
 * row matches.
 */
using SuperDad.Models;
using SuperDad.Resources;
using SuperDad.Schema;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace SuperDad.Configurations
{
    /// <summary>
    /// Holds all database access for the app in one object. The constructor is private, so callers
    /// can reach the object only through Instance, and every method works on the single connection
    /// held in _database. Nothing in this class closes that connection. The static field keeps the
    /// instance for the life of the process, so the connection stays open for that long too.
    /// </summary>
    public class ConfigurationDatabase
    {
        #region Singleton Pattern
        /// <summary>
        /// The one shared instance. It stays null until Instance is first read, and the same object
        /// is returned on every later read.
        /// </summary>
        static ConfigurationDatabase _instance;
        /// <summary>
        /// The connection is obtained once in the constructor and then used by every method. Every
        /// table created there exists on this connection before any query can run against it.
        /// </summary>
        SQLite.SQLiteConnection _database;

        /// <summary>
        /// Creates the instance lazily. The first read builds the object, which opens the
        /// connection and runs CreateTable for each model. Later reads return the stored object and
        /// do not touch the database.
        /// </summary>
        public static ConfigurationDatabase Instance
        {
            get
            {
                // The object is built only when the field is still null. After the first
                // assignment, this branch is skipped and the constructor never runs again.
                if (_instance == null)
                {
                    _instance = new ConfigurationDatabase();
                }
                return _instance;
            }
        }

        #endregion

        #region Babyname List

        /// <summary>
        /// English boy names that SetUpBabyNames copies into the BabyName.Name column. Many entries
        /// carry trailing spaces, and the loader calls Trim on each one. For example, "Alex
        /// " is stored as "Alex". The array is read only while names are being seeded; later
        /// lookups go to the BabyName table, not here.
        /// </summary>
        string[] boyNames_en = new string[] {
            "Aaron",
            "Abel",
            "Abraham",
            "Adam",
            "Adrian",
            "Aiden",
            "Alan",
            "Alejandro",
            "Alex             ",
            "Alexander        ",
            "Amir             ",
            "Andrew           ",
            "Angel            ",
            "Anthony          ",
            "Antonio          ",
            "Asher            ",
            "Ashton           ",
            "August           ",
            "Austin           ",
            "Avery            ",
            "Axel             ",
            "Ayden            ",
            "Beau             ",
            "Benjamin         ",
            "Bennett          ",
            "Bentley          ",
            "Blake            ",
            "Brandon          ",
            "Brantley         ",
            "Braxton          ",
            "Brayden          ",
            "Brody            ",
            "Bryce            ",
            "Bryson           ",
            "Caleb            ",
            "Calvin           ",
            "Camden           ",
            "Cameron          ",
            "Carlos           ",
            "Carson           ",
            "Carter           ",
            "Charles          ",
            "Chase            ",
            "Christian        ",
            "Christopher      ",
            "Cole             ",
            "Colton           ",
            "Connor           ",
            "Cooper           ",
            "Damian           ",
            "Daniel           ",
            "David            ",
            "Dawson           ",
            "Dean             ",
            "Declan           ",
            "Diego            ",
            "Dominic          ",
            "Dylan            ",
            "Easton           ",
            "Edward           ",
            "Eli              ",
            "Elias            ",
            "Elijah           ",
            "Elliot           ",
            "Elliott          ",
            "Emmanuel         ",
            "Emmett           ",
            "Eric             ",
            "Ethan            ",
            "Evan             ",
            "Everett          ",
            "Ezekiel          ",
            "Ezra             ",
            "Finn             ",
            "Gabriel          ",
            "Gael             ",
            "Gavin            ",
            "George           ",
            "Giovanni         ",
            "Graham           ",
            "Grant            ",
            "Grayson          ",
            "Greyson          ",
            "Harrison         ",
            "Hayden           ",
            "Henry            ",
            "Hudson           ",
            "Hunter           ",
            "Ian              ",
            "Isaac            ",
            "Isaiah           ",
            "Ivan             ",
            "Jace             ",
            "Jack             ",
            "Jackson          ",
            "Jacob            ",
            "James            ",
            "Jameson          ",
            "Jason            ",
            "Jasper           ",
            "Jaxon            ",
            "Jaxson           ",
            "Jayce            ",
            "Jayden           ",
            "Jeremiah         ",
            "Jeremy           ",
            "Jesse            ",
            "Jesus            ",
            "Joel             ",
            "John             ",
            "Jonah            ",
            "Jonathan         ",
            "Jordan           ",
            "Jose             ",
            "Joseph           ",
            "Joshua           ",
            "Josiah           ",
            "Juan             ",
            "Jude             ",
            "Julian           ",
            "Justin           ",
            "Kai              ",
            "Kaiden           ",
            "Kaleb            ",
            "Karter           ",
            "Kayden           ",
            "Kevin            ",
            "King             ",
            "Kingston         ",
            "Landon           ",
            "Leo              ",
            "Leonardo         ",
            "Levi             ",
            "Liam             ",
            "Lincoln          ",
            "Logan            ",
            "Lorenzo          ",
            "Luca             ",
            "Lucas            ",
            "Luis             ",
            "Luke             ",
            "Maddox           ",
            "Malachi          ",
            "Marcus           ",
            "Mason            ",
            "Mateo            ",
            "Matteo           ",
            "Matthew          ",
            "Maverick         ",
            "Max              ",
            "Maximus          ",
            "Maxwell          ",
            "Messiah          ",
            "Micah            ",
            "Michael          ",
            "Miguel           ",
            "Miles            ",
            "Nathan           ",
            "Nathaniel        ",
            "Nicholas         ",
            "Noah             ",
            "Nolan            ",
            "Oliver           ",
            "Oscar            ",
            "Owen             ",
            "Parker           ",
            "Patrick          ",
            "Preston          ",
            "Rhett            ",
            "Richard          ",
            "Robert           ",
            "Roman            ",
            "Rowan            ",
            "Ryan             ",
            "Ryder            ",
            "Ryker            ",
            "Samuel           ",
            "Santiago         ",
            "Sawyer           ",
            "Sebastian        ",
            "Silas            ",
            "Steven           ",
            "Theodore         ",
            "Thomas           ",
            "Timothy          ",
            "Tristan          ",
            "Tucker           ",
            "Tyler            ",
            "Victor           ",
            "Vincent          ",
            "Waylon           ",
            "Wesley           ",
            "Weston           ",
            "William          ",
            "Wyatt            ",
            "Xander           ",
            "Xavier           ",
            "Zachary          ",
            "Zayden           ",
            "Zion             "
        };

        /// <summary>
        /// Italian boy names that SetUpBabyNames stores in the Name_IT column. Each entry is
        /// trimmed first, so "Alberto   " becomes "Alberto". Accented letters such as those in
        /// "Nicolò" are kept, because Trim removes only leading and trailing white space.
        /// </summary>
        string[] boyNames_it = new string[] {
            "Alberto   ",
    "Alessandro",
    "Alessio   ",
    "Alex      ",
    "Andrea    ",
    "Angelo    ",
    "Antonio   ",
    "Christian ",
    "Claudio   ",
    "Daniele   ",
    "Dario     ",
    "Davide    ",
    "Domenico  ",
    "Edoardo   ",
    "Emanuele  ",
    "Enrico    ",
    "Fabio     ",
    "Federico  ",
    "Filippo   ",
    "Francesco ",
    "Gabriele  ",
    "Giacomo   ",
    "Gianluca  ",
    "Giorgio   ",
    "Giovanni  ",
    "Giulio    ",
    "Giuseppe  ",
    "Jacopo    ",
    "Leonardo  ",
    "Lorenzo   ",
    "Luca      ",
    "Luigi     ",
    "Manuel    ",
    "Marco     ",
    "Matteo    ",
    "Mattia    ",
    "Michele   ",
    "Mirko     ",
    "Nicola    ",
    "Nicolò    ",
    "Paolo     ",
    "Pietro    ",
    "Riccardo  ",
    "Roberto   ",
    "Salvatore ",
    "Simone    ",
    "Stefano   ",
    "Tommaso   ",
    "Valerio   ",
    "Vincenzo  "
};

        /// <summary>
        /// Spanish boy names that SetUpBabyNames stores in the Name_ES column. Some entries are two
        /// words, such as "Juan Carlos" or "Miguel Ángel". Trim does not touch the inner space, so
        /// they are stored as two-word names.
        /// </summary>
        string[] boyNames_es = new string[] {
            "Aarón",
            "Abel",
            "Abelardo",
            "Abraham",
            "Adalberto",
            "Adam",
            "Adán",
            "Adiran",
            "Adolfo",
            "Adrià",
            "Adrián",
            "Agustín",
            "Aimar",
            "Aitor",
            "Alano",
            "Alberto",
            "Aldo",
            "Aleix",
            "Alejandro",
            "Alejo",
            "Alex",
            "Alfonso",
            "Alfredo",
            "Alonso",
            "Álvaro",
            "Amadeo",
            "Amado",
            "Amando",
            "Ambrosio",
            "Amin",
            "Anastasio",
            "Ander",
            "Andrés",
            "Ángel",
            "Aníbal",
            "Antonio",
            "Arnau",
            "Arturo",
            "Asier",
            "Augusto",
            "Aurelio",
            "Baltasar",
            "Bartolomé",
            "Basilio",
            "Benito",
            "Benjamín",
            "Bernardo",
            "Bienvenido",
            "Blas",
            "Boris",
            "Borja",
            "Brahim",
            "Brais",
            "Bruno",
            "Calisto",
            "Camilo",
            "Carlos",
            "Cayetano",
            "César",
            "Christian",
            "Claudio",
            "Clemente",
            "Conrado",
            "Constantino",
            "Crispín",
            "Cristian",
            "Daniel",
            "Darío",
            "David",
            "Desiderio",
            "Diego",
            "Dionisio",
            "Domingo",
            "Donato",
            "Edgar",
            "Edmundo",
            "Eduardo",
            "Elías",
            "Eloy",
            "Emilio",
            "Eneko",
            "Enrique",
            "Eric",
            "Ernesto",
            "Esteban",
            "Eugenio",
            "Eusebio",
            "Fabián",
            "Federico",
            "Felipe",
            "Félix",
            "Fermín",
            "Fernando",
            "Fidel",
            "Francisco",
            "Francisco Javier",
            "Francisco José",
            "Gabriel",
            "Gaspar",
            "Gerard",
            "Gerardo",
            "Germán",
            "Gonzalo",
            "Gregorio",
            "Guillem",
            "Guillermo",
            "Gustavo",
            "Hamza",
            "Héctor",
            "Honorato",
            "Hugo",
            "Humberto",
            "Ibai",
            "Ibrahim",
            "Ignacio",
            "Iker",
            "Isidoro",
            "Ismael",
            "Ivo",
            "Izan",
            "Jaime",
            "Jan",
            "Jaume",
            "Javier",
            "Jesús",
            "Joan",
            "Joaquín",
            "Joel",
            "Jon",
            "Jordi",
            "Jorge",
            "Jose Antonio",
            "Jose Luis",
            "Jose Manuel",
            "Jose Maria",
            "José",
            "Juan",
            "Juan Antonio",
            "Juan Carlos",
            "Juan José",
            "Juan Manuel",
            "Julio",
            "Justino",
            "Justo",
            "Kevin",
            "Kilian",
            "Leo",
            "Leopoldo",
            "Lorenzo",
            "Louis",
            "Lucas",
            "Luciano",
            "Luis",
            "Macario",
            "Manuel",
            "Marc",
            "Marcelo",
            "Marco",
            "Marcos",
            "Maria",
            "Mariano",
            "Mario",
            "Marti",
            "Martín",
            "Mateo",
            "Matías",
            "Mauricio",
            "Maximiliano",
            "Máximo",
            "Miguel",
            "Miguel Ángel",
            "Mikel",
            "Mohamed",
            "Moisés",
            "Nabil",
            "Narciso",
            "Nathan",
            "Nicolás",
            "Noé",
            "Octavio",
            "Oier",
            "Omar",
            "Oriol",
            "Óscar",
            "Pablo",
            "Pancho",
            "Pau",
            "Pedro",
            "Pelayo",
            "Plácido",
            "Platón",
            "Pol",
            "Ponce",
            "Quintín",
            "Rafael",
            "Ramiro",
            "Ramón",
            "Raúl",
            "Ricardo",
            "Roberto",
            "Rodrigo",
            "Rogelio",
            "Román",
            "Rubén",
            "Salvador",
            "Samuel",
            "Santiago",
            "Sebastián",
            "Sergi",
            "Sergio",
            "Silvestre",
            "Simón",
            "Teodoro",
            "Tomás",
            "Ulises",
            "Unai",
            "Urbano",
            "Valentín",
            "Vicente",
            "Víctor",
            "Virgilio",
            "Walter",
            "Wen",
            "Xabier",
            "Xavier",
            "Ximen",
            "Yerai",
            "Yeray",
            "Yunes",
            "Yusef",
            "Zacarías",
            "Zenon",
            "Zoilo"
        };

        /// <summary>
        /// English girl names that SetUpBabyNames stores in Name with the female gender. Entries
        /// are padded with trailing spaces that Trim removes, so "Aaliyah    " is stored as
        /// "Aaliyah".
        /// </summary>
        string[] girlNames_en = new string[] {
            "Aaliyah    ",
            "Abigail    ",
            "Adaline    ",
            "Adalyn     ",
            "Adalynn    ",
            "Addison    ",
            "Adeline    ",
            "Alaina     ",
            "Alexa      ",
            "Alexandra  ",
            "Alexis     ",
            "Alice      ",
            "Alina      ",
            "Aliyah     ",
            "Allison    ",
            "Alyssa     ",
            "Amaya      ",
            "Amelia     ",
            "Amy        ",
            "Anastasia  ",
            "Andrea     ",
            "Angelina   ",
            "Anna       ",
            "Annabelle  ",
            "Arabella   ",
            "Aria       ",
            "Ariana     ",
            "Arianna    ",
            "Ariel      ",
            "Arya       ",
            "Ashley     ",
            "Athena     ",
            "Aubree     ",
            "Aubrey     ",
            "Audrey     ",
            "Aurora     ",
            "Autumn     ",
            "Ava        ",
            "Bailey     ",
            "Bella      ",
            "Brianna    ",
            "Brielle    ",
            "Brooke     ",
            "Brooklyn   ",
            "Callie     ",
            "Camila     ",
            "Caroline   ",
            "Catherine  ",
            "Cecilia    ",
            "Charlie    ",
            "Charlotte  ",
            "Chloe      ",
            "Claire     ",
            "Clara      ",
            "Cora       ",
            "Daisy      ",
            "Daniela    ",
            "Delilah    ",
            "Eden       ",
            "Eleanor    ",
            "Elena      ",
            "Eliana     ",
            "Elise      ",
            "Eliza      ",
            "Elizabeth  ",
            "Ella       ",
            "Ellie      ",
            "Eloise     ",
            "Emerson    ",
            "Emery      ",
            "Emilia     ",
            "Emily      ",
            "Emma       ",
            "Esther     ",
            "Eva        ",
            "Evelyn     ",
            "Everly     ",
            "Faith      ",
            "Finley     ",
            "Fiona      ",
            "Gabriella  ",
            "Genesis    ",
            "Genevieve  ",
            "Gianna     ",
            "Grace      ",
            "Gracie     ",
            "Hadley     ",
            "Hailey     ",
            "Hannah     ",
            "Harmony    ",
            "Harper     ",
            "Hazel      ",
            "Iris       ",
            "Isabel     ",
            "Isabella   ",
            "Isabelle   ",
            "Isla       ",
            "Ivy        ",
            "Jade       ",
            "Jasmine    ",
            "Jocelyn    ",
            "Jordyn     ",
            "Josephine  ",
            "Julia      ",
            "Juliana    ",
            "Julianna   ",
            "Katherine  ",
            "Kayla      ",
            "Kaylee     ",
            "Kennedy    ",
            "Khloe      ",
            "Kimberly   ",
            "Kinsley    ",
            "Kylie      ",
            "Laila      ",
            "Lauren     ",
            "Layla      ",
            "Leah       ",
            "Leilani    ",
            "Liliana    ",
            "Lillian    ",
            "Lilly      ",
            "Lily       ",
            "London     ",
            "Londyn     ",
            "Lucia      ",
            "Lucy       ",
            "Luna       ",
            "Lydia      ",
            "Lyla       ",
            "Mackenzie  ",
            "Madeline   ",
            "Madelyn    ",
            "Madison    ",
            "Margaret   ",
            "Maria      ",
            "Mariah     ",
            "Mary       ",
            "Maya       ",
            "Mckenzie   ",
            "Melanie    ",
            "Melody     ",
            "Mia        ",
            "Mila       ",
            "Molly      ",
            "Morgan     ",
            "Mya        ",
            "Naomi      ",
            "Natalia    ",
            "Natalie    ",
            "Nevaeh     ",
            "Nicole     ",
            "Nora       ",
            "Norah      ",
            "Nova       ",
            "Olivia     ",
            "Paige      ",
            "Paisley    ",
            "Payton     ",
            "Penelope   ",
            "Peyton     ",
            "Piper      ",
            "Presley    ",
            "Quinn      ",
            "Rachel     ",
            "Raelynn    ",
            "Reagan     ",
            "Reese      ",
            "Riley      ",
            "Rose       ",
            "Ruby       ",
            "Rylee      ",
            "Ryleigh    ",
            "Sadie      ",
            "Samantha   ",
            "Sara       ",
            "Sarah      ",
            "Savannah   ",
            "Scarlett   ",
            "Serenity   ",
            "Skylar     ",
            "Sofia      ",
            "Sophia     ",
            "Sophie     ",
            "Stella     ",
            "Sydney     ",
            "Taylor     ",
            "Teagan     ",
            "Trinity    ",
            "Valentina  ",
            "Valeria    ",
            "Valerie    ",
            "Victoria   ",
            "Violet     ",
            "Vivian     ",
            "Willow     ",
            "Ximena     ",
            "Zoe        ",
            "Zoey       "
        };


        /// <summary>
        /// Italian girl names that SetUpBabyNames stores in Name_IT with the female gender. For
        /// example, "Alessia   " is trimmed to "Alessia" before it is stored.
        /// </summary>
        string[] girlNames_it = new string[] {
            "Alessandra",
            "Alessia   ",
            "Alice     ",
            "Angela    ",
            "Anna      ",
            "Arianna   ",
            "Beatrice  ",
            "Camilla   ",
            "Caterina  ",
            "Chiara    ",
            "Claudia   ",
            "Cristina  ",
            "Debora    ",
            "Elena     ",
            "Eleonora  ",
            "Elisa     ",
            "Erica     ",
            "Erika     ",
            "Federica  ",
            "Francesca ",
            "Gaia      ",
            "Giada     ",
            "Giorgia   ",
            "Giulia    ",
            "Greta     ",
            "Ilaria    ",
            "Irene     ",
            "Jessica   ",
            "Laura     ",
            "Lisa      ",
            "Lucia     ",
            "Maria     ",
            "Marta     ",
            "Martina   ",
            "Michela   ",
            "Monica    ",
            "Nicole    ",
            "Noemi     ",
            "Paola     ",
            "Roberta   ",
            "Sara      ",
            "Serena    ",
            "Silvia    ",
            "Simona    ",
            "Sofia     ",
            "Stefania  ",
            "Valentina ",
            "Valeria   ",
            "Vanessa   ",
            "Veronica  "
        };


        /// <summary>
        /// Spanish girl names that SetUpBabyNames stores in Name_ES with the female gender.
        /// Compound entries such as "Maria del Carmen" keep their inner spaces, because only the
        /// ends of each string are trimmed.
        /// </summary>
        string[] girlNames_es = new string[] {
            "Abigail",
            "Abril",
            "Ada",
            "Adela",
            "Adelaida",
            "Adelina",
            "Adriana",
            "África",
            "Ágata",
            "Águeda",
            "Agustina",
            "Aida",
            "Aina",
            "Ainara",
            "Ainhoa",
            "Aitana",
            "Alba",
            "Alda",
            "Alejandra",
            "Alicia",
            "Almudena",
            "Amaia",
            "Amalia",
            "Amanda",
            "Amaya",
            "Amelia",
            "Amina",
            "Amparo",
            "Ana",
            "Anaïs",
            "Anastasia",
            "Andrea",
            "Ane",
            "Ángela",
            "Angélica",
            "Anna",
            "Antonia",
            "Araceli",
            "Arán",
            "Aránzazu",
            "Ariadna",
            "Aroa",
            "Asunción",
            "Aurelia",
            "Aurora",
            "Bárbara",
            "Beatriz",
            "Begoña",
            "Belén",
            "Belinda",
            "Berta",
            "Bienvenida",
            "Blanca",
            "Blas",
            "Brígida",
            "Camila",
            "Camille",
            "Candela",
            "Cándida",
            "Carla",
            "Carlota",
            "Carmen",
            "Carolina",
            "Casilda",
            "Catalina",
            "Cayetana",
            "Cecilia",
            "Celeste",
            "Celia",
            "Cintia",
            "Clara",
            "Claudia",
            "Clementina",
            "Clotilde",
            "Constanza",
            "Consuelo",
            "Coral",
            "Cristina",
            "Dafne",
            "Daniela",
            "Davinia",
            "Débora",
            "Desiree",
            "Diana",
            "Dolores",
            "Dora",
            "Edita",
            "Eider",
            "Elea",
            "Elena",
            "Elisa",
            "Elisabet",
            "Elisenda",
            "Elsa",
            "Elvira",
            "Emilia",
            "Emma",
            "Erica",
            "Erika",
            "Esmeralda",
            "Esperanza",
            "Esther",
            "Eugenia",
            "Eulalia",
            "Eva",
            "Farah",
            "Fátima",
            "Flavia",
            "Flor",
            "Francisca",
            "Gabriela",
            "Gemma",
            "Gisela",
            "Gloria",
            "Guadalupe",
            "Helena",
            "Honorata",
            "Hortensia",
            "Iman",
            "Ina",
            "Inés",
            "Inmaculada",
            "Irati",
            "Iratze",
            "Irene",
            "Iria",
            "Iris",
            "Irma",
            "Isabel",
            "Itziar",
            "Izaro",
            "Izaskun",
            "Jade",
            "Jimena",
            "Juana",
            "Judit",
            "Judith",
            "Julia",
            "Juliana",
            "June",
            "Laia",
            "Lara",
            "Laura",
            "Leandra",
            "Leire",
            "Leonor",
            "Leticia",
            "Leyre",
            "Lidia",
            "Lillian",
            "Linda",
            "Lola",
            "Lorena",
            "Lucerne",
            "Lucía",
            "Lucinda",
            "Luna",
            "Luz",
            "Mabel",
            "Magdalena",
            "Maite",
            "Mar",
            "Margarita",
            "María",
            "Maria del Carmen",
            "Mariam",
            "Mariana",
            "Marina",
            "Marta",
            "Martina",
            "Máxima",
            "Melania",
            "Melina",
            "Melissa",
            "Mercedes",
            "Mia",
            "Milagros",
            "Minerva",
            "Mira",
            "Miranda",
            "Mireia",
            "Mónica",
            "Mora",
            "Muriel",
            "Nadia",
            "Nahia",
            "Naiara",
            "Naira",
            "Naroa",
            "Natalia",
            "Nayade",
            "Nayara",
            "Nerea",
            "Nidia",
            "Nieves",
            "Nisrin",
            "Noa",
            "Noelia",
            "Noemi",
            "Noor",
            "Nora",
            "Núria",
            "Octavia",
            "Olalla",
            "Olga",
            "Olimpia",
            "Olivia",
            "Paloma",
            "Paola",
            "Patricia",
            "Paula",
            "Paz",
            "Penélope",
            "Pía",
            "Pilar",
            "Raquel",
            "Rebeca",
            "Regina",
            "Rocío",
            "Rosa",
            "Rosalba",
            "Rosalía",
            "Rosana",
            "Rut",
            "Sabina",
            "Sabrina",
            "Salma",
            "Salomé",
            "Samanta",
            "Sandra",
            "Sara",
            "Saray",
            "Serafina",
            "Serena",
            "Sheila",
            "Silvia",
            "Sira",
            "Socorro",
            "Sofía",
            "Soledad",
            "Sonia",
            "Susana",
            "Tacita",
            "Tamara",
            "Tania",
            "Tatiana",
            "Teresa",
            "Urbana",
            "Úrsula",
            "Uxe",
            "Uxia",
            "Valentina",
            "Valeria",
            "Valerie",
            "Vanessa",
            "Verónica",
            "Victoria",
            "Violeta",
            "Virginia",
            "Viridis",
            "Xènia",
            "Yaiza",
            "Yanira",
            "Yasmina",
            "Yolanda",
            "Zinnia",
            "Zulema"
        };

        #endregion

        /// <summary>
        /// Runs once, from Instance. It gets the platform connection and then makes sure every
        /// table the class queries exists on it. Any method called through Instance therefore finds
        /// its table already in place.
        /// </summary>
        private ConfigurationDatabase()
        {
            // DependencyService resolves the ISQLite implementation registered for the running
            // platform, and GetConnection supplies the connection that every later call uses.
            _database = DependencyService.Get<ISQLite>().GetConnection();
            // sqlite-net's CreateTable creates a table only when it is missing, and adds columns
            // for new model properties when the table already exists. Running these calls on every
            // start therefore keeps the rows already stored. Links between tables, such as
            // HeadingId and SubHeadingId, are plain values that the seeding code fills in, so the
            // order of these calls does not matter.
            _database.CreateTable<Baby>();
            _database.CreateTable<ContentHeading>();
            _database.CreateTable<ContentSubHeading>();
            _database.CreateTable<Article>();
            _database.CreateTable<SeedTable>();
            _database.CreateTable<BabyName>();
            _database.CreateTable<CheckList>();
            _database.CreateTable<ContractionTimer>();
            _database.CreateTable<BabyDiary>();
            _database.CreateTable<Logger>();
            _database.CreateTable<Tool>();
        }

        #region General Purpose

        /// <summary>
        /// Reports whether SeedData has finished at least once. Only the first SeedTable row is
        /// read. The result is true when that row exists and its flag is true, and false for an
        /// empty table or a false flag. SeedData writes the marker row only after the names are
        /// loaded, so a run that failed partway still reads as false, and seeding is tried again.
        /// </summary>
        public bool SeedComplete()
        {
            // No filter or order is applied, so this returns whichever row the table yields first.
            // SeedData inserts a marker only when this method returns false.
            var v = _database.Table<SeedTable>().FirstOrDefault();
            if (v != null && v.SeedComplete == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the heading whose Key equals the argument, or null when there is none. The match
        /// is exact. With SQLite's default text comparison, "birth" would not find the heading
        /// seeded as "Birth". The seeded keys are "sheispregnant", "Birth", "Afterthebabyborn",
        /// "BabyDevelopment" and "Accessories".
        /// </summary>
        public ContentHeading GetContentByKey(string key)
        {
            return _database.Table<ContentHeading>().Where(k => k.Key == key).FirstOrDefault();
        }
        /// <summary>
        /// Articles copy the Key of their heading, so every article under one heading shares it.
        /// For example, all four pregnancy articles use "sheispregnant". This returns just one of
        /// them, the first the query yields, or null when no article has that key. Use
        /// GetArticleBySubHeadingId to reach a specific article.
        /// </summary>
        public Article GetArticleByKey(string key)
        {
            return _database.Table<Article>().Where(k => k.Key == key).FirstOrDefault();
        }

        /// <summary>
        /// The seeding creates exactly one article per subheading, so a subheading id maps to its
        /// article. The result is null when no article points at that id, for example right after
        /// DeleteArticle and before the content is rebuilt.
        /// </summary>
        public Article GetArticleBySubHeadingId(int id)
        {
            return _database.Table<Article>().Where(k => k.SubHeadingId == id).FirstOrDefault();
        }

        /// <summary>
        /// Returns every subheading linked to one heading. The pregnancy heading has four after
        /// seeding, and the after-birth heading has nine. If none match, the result is an empty
        /// list, not null. No ORDER BY is applied, so any display order comes from SQLite's default
        /// scan.
        /// </summary>
        public List<ContentSubHeading> GetContentSubHeadingsByContentId(int headingId)
        {
            return _database.Table<ContentSubHeading>().Where(k => k.HeadingId == headingId).ToList();
        }

        /// <summary>
        /// Looks up a subheading by its primary key and returns null when the id is unknown.
        /// </summary>
        public ContentSubHeading GetContentSubHeadingById(int id)
        {
            return _database.Table<ContentSubHeading>().Where(k => k.Id == id).FirstOrDefault();
        }
        #region Baby Diary
        /// <summary>
        /// Each call adds a new row. There is no duplicate check, so saving the same entry twice
        /// stores it twice.
        /// </summary>
        public void AddBabyDiary(BabyDiary babyDiary)
        {
            _database.Insert(babyDiary);
        }
        /// <summary>
        /// Returns every diary row with no filter or order. An empty table gives an empty list.
        /// </summary>
        public List<BabyDiary> GetBabyDiary()
        {
            return _database.Table<BabyDiary>().ToList();
        }

        /// <summary>
        /// Removes one diary entry by id. The row is loaded first, and an unknown id leaves the
        /// table unchanged instead of issuing a delete.
        /// </summary>
        public void DeleteFromBabyDiary(int id)
        {
            var d = _database.Table<BabyDiary>().Where(k => k.Id == id).FirstOrDefault();
            if (d != null)
            {
                // sqlite-net deletes the object by its primary key, so only the row read just
                // above is removed.
                _database.Delete(d);
            }
        }
        #endregion

        #region Baby
        /// <summary>
        /// Sets the born flag on the first Baby row and writes it back. If no baby is stored,
        /// nothing happens and the flag is recorded nowhere. SaveBaby keeps a single row, so the
        /// first row is the one most recently saved.
        /// </summary>
        public void BabyIsBorn(bool isBorn)
        {
            var v = _database.Table<Baby>().FirstOrDefault();
            if (v != null)
            {
                v.IsBabyBorn = isBorn;
                // Update matches on the primary key of v, so only the row read above changes. Its
                // other columns are written back with the values just loaded.
                _database.Update(v);


            }
        }
        /// <summary>
        /// Returns true when any Baby row has the flag set. BabyIsBorn touches only the first row,
        /// but this searches all of them. With the single row that SaveBaby leaves, the two methods
        /// agree.
        /// </summary>
        public bool IsBabyBorn()
        {
            var v = _database.Table<Baby>().Where(x => x.IsBabyBorn == true).FirstOrDefault();
            if (v == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Replaces the stored baby instead of adding one. All existing rows are deleted, then the
        /// given object is inserted. Fields such as the language settings and IsBabyBorn come only
        /// from the passed object. A caller that wants to keep them must copy them from GetBaby
        /// first, because the old row is gone after this call.
        /// </summary>
        public void SaveBaby(Baby baby)
        {

            // Must run before the Insert. Calling it afterwards would delete the new row as well.
            DeleteBabies();
            _database.Insert(baby);

        }

        /// <summary>
        /// Returns the first Baby row, or null before any baby has been saved. Most Baby readers in
        /// this class use the same first row.
        /// </summary>
        public Baby GetBaby()
        {
            return _database.Table<Baby>().FirstOrDefault();
        }

        /// <summary>
        /// Gives the stored culture key, with three outcomes. With no baby, or when
        /// IsLanuageUpdated is not true, it returns "". With the flag set and an empty or null
        /// LanuageKey, it returns "en-US". Otherwise it returns the stored key unchanged, so a
        /// stored "it-IT" comes back as "it-IT".
        /// </summary>
        public string GetLanguageKey()
        {
            var baby = _database.Table<Baby>().FirstOrDefault();
            // The flag is checked before the key. A stored LanuageKey is ignored while
            // IsLanuageUpdated is not true.
            if (baby != null && baby.IsLanuageUpdated == true)
            {
                if (string.IsNullOrEmpty(baby.LanuageKey))
                {
                    // Falls back to this culture key when a language choice was flagged but no key
                    // was stored.
                    return "en-US";
                }
                else
                {
                    return baby.LanuageKey;
                }

            }
            // Reached when there is no baby or the flag is not set. Callers can test for "" to see
            // that no language choice has been recorded.
            return "";
        }


        /// <summary>
        /// Follows the same rules as GetLanguageKey but returns a lower-cased name. A stored
        /// "Italian" gives "italian", an empty name with the update flag set gives "english", and
        /// no recorded choice gives "".
        /// </summary>
        public string GetLanguage()
        {
            // Reads the same first Baby row as GetLanguageKey, so both methods answer for the same
            // stored choice.
            var baby = _database.Table<Baby>().FirstOrDefault();

            if (baby != null && baby.IsLanuageUpdated == true)
            {
                if (string.IsNullOrEmpty(baby.LanuageName))
                {
                    return "english";
                }
                else
                {
                    // ToLower uses the current culture's casing rules. For example, "ITALIAN"
                    // becomes "italian".
                    return baby.LanuageName.ToLower();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the rows written by SetupTools, with no order applied. The list is empty until
        /// SetupTools has run.
        /// </summary>
        public List<Tool> GetTools()
        {
            return _database.Table<Tool>().ToList();
        }
        #endregion


        #endregion

        #region Babies
        /// <summary>
        /// Removes every Baby row, one delete per row. SaveBaby calls this before inserting, and
        /// that is what keeps the table to a single baby.
        /// </summary>
        public void DeleteBabies()
        {
            var v = _database.Table<Baby>().ToList();
            if (v != null && v.Count > 0)
            {
                foreach (var u in v)
                {
                    _database.Delete(u);
                }
            }
        }
        #endregion

        #region Baby Name
        /// <summary>
        /// Adds a name unless one with the same Name is already stored, ignoring case. Both sides
        /// are lowercased, so "aaron" matches a stored "Aaron". On a match, the stored row is kept,
        /// its IsSelected is set to true and it is written back. The passed object is not inserted,
        /// and its Gender and other columns are not stored. Without a match, the object is inserted
        /// as given.
        /// </summary>
        public void AddBabyName(BabyName name)
        {
            // The k.Name != null part keeps rows that have no English name, such as those holding
            // only Name_IT or Name_ES, from taking part in the match.
            var b = _database.Table<BabyName>().Where(k => k.Name != null && k.Name.ToLower() == name.Name.ToLower()).FirstOrDefault();
            if (b == null)
            {
                _database.Insert(name);
            }
            else
            {
                b.IsSelected = true;
                _database.Update(b);
            }
        }

        /// <summary>
        /// Writes every column of the given object to the row with the same primary key. The object
        /// should therefore come from GetBabyNames or GetBabyNameById, so that its Id is set. A key
        /// that matches no row changes nothing.
        /// </summary>
        public void UpdateBabyName(BabyName name)
        {

            _database.Update(name);

        }
        /// <summary>
        /// Returns every name row across all languages and both genders, with no order applied.
        /// Filtering by gender or language column is left to the caller.
        /// </summary>
        public List<BabyName> GetBabyNames()
        {
            return _database.Table<BabyName>().ToList();
        }

        /// <summary>
        /// Finds a name by primary key, taking a long id. Returns null when no row has that id.
        /// </summary>
        public BabyName GetBabyNameById(long id)
        {
            return _database.Table<BabyName>().Where(k => k.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Unselects every selected name and leaves the rows in place. Only rows whose IsSelected
        /// is true are loaded and updated, so the number of writes equals the number of selected
        /// names.
        /// </summary>
        public void ClearBabyNames()
        {
            var v = _database.Table<BabyName>().Where(k => k.IsSelected == true).ToList();
            foreach (var u in v)
            {
                u.IsSelected = false;
                _database.Update(u);

            }
        }



        #endregion

        #region Check List
        /// <summary>
        /// Inserts the item as given. SetupCheckList uses it for the built-in items, marked IsSeed
        /// true. Other callers choose IsSeed themselves, and that choice decides whether the
        /// parameterless DeleteCheckList will later remove the row.
        /// </summary>
        public void AddCheckList(CheckList checkList)
        {
            _database.Insert(checkList);
        }

        /// <summary>
        /// Takes a CheckListModel, not a stored CheckList, and copies only IsSelected onto the row
        /// with the same Id. Name, Type, the timestamps and IsDeleted are left as stored. An Id
        /// with no row is ignored.
        /// </summary>
        public void UpdateCheckList(CheckListModel checkList)
        {
            var b = _database.Table<CheckList>().Where(k => k.Id == checkList.Id).FirstOrDefault();
            if (b != null)
            {
                b.IsSelected = checkList.IsSelected;
                _database.Update(b);
            }
        }

        /// <summary>
        /// Physically deletes only the rows with IsSeed true and keeps all others. SetupCheckList
        /// calls it before re-adding the built-in items, so the seeded items are not doubled. All
        /// rows are read and the filter runs in memory, not in SQL.
        /// </summary>
        public void DeleteCheckList()
        {
            var v = _database.Table<CheckList>().ToList();
            foreach (var u in v)
            {
                if (u.IsSeed == true)
                    _database.Delete(u);


            }

        }

        /// <summary>
        /// Deletes every heading. Until SetupDashboardContent inserts new ones, GetContentByKey
        /// returns null for every key.
        /// </summary>
        public void DeleteContentHeading()
        {
            var v = _database.Table<ContentHeading>().ToList();
            foreach (var u in v)
            {

                _database.Delete(u);
            }

        }

        /// <summary>
        /// Deletes every subheading. SetupDashboardContent calls this together with the heading and
        /// article clears, so the three tables are emptied before they are rebuilt.
        /// </summary>
        public void DeleteContentSubHeading()
        {
            var v = _database.Table<ContentSubHeading>().ToList();
            foreach (var u in v)
            {
                _database.Delete(u);
            }

        }

        /// <summary>
        /// Deletes every article. Clearing all three content tables first is what lets
        /// SetupDashboardContent run again without leaving duplicate articles behind.
        /// </summary>
        public void DeleteArticle()
        {
            var v = _database.Table<Article>().ToList();
            foreach (var u in v)
            {

                _database.Delete(u);
            }

        }

        /// <summary>
        /// Deletes every name row, including each row's selection state. SetUpBabyNames calls it
        /// first, so reseeding replaces the list instead of adding to it.
        /// </summary>
        public void DeleteBabyName()
        {
            var v = _database.Table<BabyName>().ToList();
            foreach (var u in v)
            {
                _database.Delete(u);


            }

        }

        /// <summary>
        /// A soft delete. The row stays in the table but is marked IsDeleted and unselected, and
        /// GetCheckListByType no longer returns it. An unknown id does nothing. Rows leave the
        /// table only through the parameterless DeleteCheckList, and only when IsSeed is true.
        /// </summary>
        public void DeleteCheckList(int id)
        {
            var v = _database.Table<CheckList>().Where(k => k.Id == id).FirstOrDefault();
            if (v != null)
            {
                v.IsDeleted = true;
                v.IsSelected = false;
                _database.Update(v);
            }

        }

        /// <summary>
        /// Returns the items of one group that are not marked deleted. The type must equal one of
        /// the strings the seeding uses: "hospitalBag", "goinghome" or "pregnancy". A value such as
        /// "hospitalbag" returns an empty list under SQLite's default text comparison.
        /// </summary>
        public List<CheckList> GetCheckListByType(string type)
        {
            return _database.Table<CheckList>().Where(k => k.Type == type && k.IsDeleted == false).ToList();
        }



        #endregion

        #region Contraction Timer

        /// <summary>
        /// Stores a new contraction record. Each call adds a row.
        /// </summary>
        public void AddContractionTime(ContractionTimer timer)
        {
            _database.Insert(timer);
        }

        /// <summary>
        /// Writes the timer back by primary key. It should come from GetContractionTime or
        /// GetContractionTimeById, so that its Id matches an existing row.
        /// </summary>
        public void UpdateContractionTime(ContractionTimer timer)
        {
            _database.Update(timer);
        }

        /// <summary>
        /// Returns every contraction record with no order applied. Any sorting by time is left to
        /// the caller.
        /// </summary>
        public List<ContractionTimer> GetContractionTime()
        {
            return _database.Table<ContractionTimer>().ToList();
        }

        /// <summary>
        /// Returns the record with the given id, or null when there is none.
        /// </summary>
        public ContractionTimer GetContractionTimeById(int id)
        {
            return _database.Table<ContractionTimer>().Where(k => k.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Clears all contraction records by loading them through GetContractionTime and deleting
        /// each one. The Count check only skips the loop when the list is empty.
        /// </summary>
        public void DeleteAllContractionTime()
        {
            var list = GetContractionTime();
            if (list.Count > 0)
            {
                foreach (var v in list)
                {
                    _database.Delete(v);
                }
            }
        }
        #endregion

        #region Seed Data

        /// <summary>
        /// One-time seeding, guarded by SeedComplete. Only the baby names are loaded here;
        /// dashboard content, checklists and tools have their own setup methods. The marker row is
        /// inserted after SetUpBabyNames returns. If that call throws, no marker is written and the
        /// next run tries again, and the names are not doubled because SetUpBabyNames clears the
        /// table first.
        /// </summary>
        public void SeedData()
        {
            if (SeedComplete())
            {
                return;
            }
            SetUpBabyNames();
            // The marker that makes later SeedData calls return straight away. It is the row
            // SeedComplete reads.
            var seedTable = new SeedTable();
            seedTable.SeedComplete = true;
            _database.Insert(seedTable);

        }

        /// <summary>
        /// Rebuilds all dashboard content on every call; nothing checks whether it already exists.
        /// It clears headings, subheadings and articles, then inserts five headings, 32 subheadings
        /// and 32 articles. AppResource text is copied into the rows at call time, so rows already
        /// stored keep their text until this runs again.
        /// </summary>
        public void SetupDashboardContent()
        {
            DeleteContentHeading();
            DeleteContentSubHeading();
            DeleteArticle();

            // Each heading carries its display text from AppResource, a fixed Italian text, an
            // image file name, and the Key that GetContentByKey and the articles below use.
            var pregnantHeading = new ContentHeading() { Heading = AppResource.Sheispregnant, HeadingItalian = "E' incinta", HeadingImage = "SheisPregnant.jpg", Key = "sheispregnant" };
            // This insert has to come before pregnantHeading.Id is read on the next lines.
            // sqlite-net fills the new auto-incremented key into the object during Insert, and
            // before that Id holds its default value.
            _database.Insert(pregnantHeading);

            // The first subheading reuses the heading's own resource text. HeadingId ties it to
            // the heading inserted just above.
            var pregnantSubHeading = new ContentSubHeading() { SubHeading = AppResource.Sheispregnant, ImageUrl = "SheispregnantSubHeading.jpg", SubHeadingItalian = "E' incinta", HeadingId = pregnantHeading.Id };
            _database.Insert(pregnantSubHeading);
            // Each article holds its body in two parts, Description1 and Description2, and points
            // to its subheading through SubHeadingId. It repeats the heading's Key, which is why
            // GetArticleByKey can match several rows.
            var pregnantArticle = new Article() { Description1 = "“I’m pregnant!” With these few words your life officially changes forever.  Many congratulations! You are going to become a dad, or even better a Super Dad! But don’t panic, help is here. This App is here to help you on your way to becoming the best dad that you can ever be! ", Description2 = "So, with that positive pregnancy test you rush out to buy a stroller, a crib and sterilizers. No, slow down my friend, there’s plenty of time for that. Right now, all that you need to do is, make sure that mummy and baby are healthy and happy. <br> Take this time to learn more about pregnancy and babies. This App will help you to discover all these new things that a new daddy needs to know.", Image1 = "SheispregnantSubHeading.jpg", Image2 = "", SubHeadingId = pregnantSubHeading.Id, Key = "sheispregnant", HtmlFileName = "sheispregnant" };
            _database.Insert(pregnantArticle);

            // The same pattern repeats for every section. The code builds a subheading with the
            // parent heading's Id and inserts it, then builds the article with the subheading's Id
            // and inserts that. Building the article before the subheading's Insert would store a
            // default SubHeadingId.
            var whatNextSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCWhatNext, ImageUrl = "SheisPregnantWhatsnext.jpg", SubHeadingItalian = "Cosa succederà?", HeadingId = pregnantHeading.Id };
            _database.Insert(whatNextSubHeading);
            // Article text is stored exactly as written here, with <br> as paragraph breaks, and
            // nothing in this class converts it.
            var whatNextArticle = new Article() { Description1 = "In the months ahead, your partner will go through many physical and emotional changes.  During this “waiting period” your role is to help mamma and baby be as healthy and as happy as they can be. Your support is important and you can do this by making sure everything is ready for the BIG DAY (when your baby will be born) and the following days.<br>During these 9 months, there will be some visits to health care professionals (e.g. midwives, doctors, obstetricians) for checkups which may or may not include scans and some other tests e.g. blood tests, blood pressure readings etc. There’s nothing you need to worry about as these checkups and tests are normally routine and your health care professional will explain everything you need to know.  You will be very excited during this time, especially if you get to see your baby during the first scan.<br> During these 9 months, there will be some visits to health care professionals (e.g. midwives, doctors, obstetricians) for checkups which may or may not include scans and some other tests e.g. blood tests, blood pressure readings etc. There’s nothing you need to worry about as these checkups and tests are normally routine and your health care professional will explain everything you need to know.  You will be very excited during this time, especially if you get to see your baby during the first scan.Your partner might experience morning sickness in the first trimester(weeks 1 to 12).Morning sickness is not only experienced in the morning but many women experience ‘all day’ sickness.This is a normal reaction to the changes in hormones in her body.For most women there is nothing to worry about.You can help and support mamma by ensuring she rests up,                receives adequate hydration and provide her with bland foods or any type of food that she can tolerate.For some women,                morning sickness can turn into something a little more serious.If you have concerns about mamma and her morning sickness then its best you take her to a health care professional.Not all mamma’s experience morning sickness,                so I hope your other half is one of the lucky ones!<br>The 9-month waiting period is a perfect time for you and your other half to prepare for the new arrival. Use this time wisely. You might find that you get very busy doing ‘boring things’, like shopping. Be aware that there are huge profits to be made by marketing items/gadgets/food products to new parents and that not all these items/gadgets/food products are needed, in fact, many parents express their frustration once baby arrives and how they never use these things that they bought during the pregnancy. Baby needs only mamma and daddy, diapers, cream for their little bottoms and some clothes! Most other things are irrelevant, so buy only what is necessary! E.g. if mamma intends on breastfeeding, there is no need for bottles, pacifiers, sterilizers etc. If mamma intends on ‘safe co-sleeping’ then no need for a crib. So, don’t stress when you walk into baby shops for the first time and you feel disorientated; just take a big breath and take your time to get comfortable with the new world of babies. Things will get easier and soon enough you will become an expert in child car seats and prams.<br>As you get closer to the ‘due date’, you will have to be prepared to attend one of those dreaded birth preparation classes. Of course, you can skip it but your partner won’t be very happy with that. If you attend one of those classes, don’t get too scared: they are usually very informative and can help you and your partner to prepare for the BIG DAY.<br>Pregnancy can be tough for mummy and daddy but is also a very exciting time, especially when you are waiting your first baby. You can keep one eye on the timeline in this App to see how your baby is developing during this period. He/she has to do lots of growing and developing before the BIG DAY.", Description2 = "Pregnancy is usually 9 months or 40 weeks to be precise. However, it’s important to remember that each pregnancy is different and no two babies or mammas are the same therefore it is not uncommon if your baby is born ‘early’, that is prior to the 40th week, or born ‘late’ that is after 40th week (up to 42nd week). Pregnancy is also divided into trimesters, that is, Weeks 1-14, Weeks 14 to 28 and Weeks 28 to 40. The countdown in our App will help you keep track of the time left before the so-called ‘due date’. You will know that once you get closer to the due date, baby’s arrival is very soon!", Image1 = "SheisPregnantWhatsnext.jpg", Image2 = "", SubHeadingId = whatNextSubHeading.Id, Key = "sheispregnant", HtmlFileName = "whatsnext" };
            _database.Insert(whatNextArticle);

            var healthySubHeading = new ContentSubHeading() { SubHeading = AppResource.DCHealtyPreg, ImageUrl = "SheisPregnantHealthyPregnancy.jpg", HeadingId = pregnantHeading.Id, SubHeadingItalian = "Una gravidanza sana" };
            _database.Insert(healthySubHeading);
            // Description1 embeds inline-styled span elements as section titles inside the body
            // text. The markup is stored together with the prose.
            var healthyArticle = new Article() { Description1 = "<span style='color:#2f5496; font-size:20px;'>Smoke, alcohol, drugs during pregnancy</span><br>You might feel like reaching for the bottle amidst the emotions that you or your partner might be feeling.And as your partner’s hormones peak and trough, it’s best to belt up and get on board this roller - coaster ride without any form of drug, as now is the time to show your partner that you are both in this ride together.She certainly cannot reach for any alcohol or cigarettes or drugs, so best you don’t either!<br><br><span style='color:#2f5496; font-size:20px;'> Healthy eating </span><br> Your growing son / daughter is starting life with a clean slate so why not start their little life in the best possible way.To help your partner achieve this, as a family, try to eliminate junk food and fast food from your diet. Bring out the chef in you, order a recipe book or App and cook fresh!Food worth thinking about: fresh fruit/ veg, lentils, pulses, grains, fish(avoid high - mercury fish e.g.swordfish).Steam rather than boil, stir fry or bake rather than deep fry. Your partner might be in for a surprise and so might you, if you pull this one - off right during a romantic night in for 2! <br> It’s also worth noting that the 1st trimester is the most sensitive trimester for your baby as he or she develops, so it’s particularly important to be extra healthy during these first 12 to 14 weeks.<br><br> <span style = 'color:#2f5496; font-size:20px;' > Healthy mum/baby </span><br> Staying sexually active with your partner is good for baby and good for mum!Oops, not necessarily the ‘sexual’ bit but any form of activity is good for mum.Go hiking or swimming together.Check out new walking trails and visit old ones.It’s also a great chance to talk about what needs to be done next and is also a great relationship builder.Also, don’t forget to pop by your local farmer’s market to pick up some fresh seasonal fruit and veg.<br> Avoid risky and extreme sports, so best to keep off the horse and sky diving is definitely a no - no.If you have any concerns regarding any sport that mamma takes part in its best to get her to speak to a health care professional first before considering to partake in them", Description2 = ".", Image1 = "SheisPregnantHealthyPregnancy.jpg", Image2 = "", SubHeadingId = healthySubHeading.Id, Key = "sheispregnant", HtmlFileName = "healthy" };
            _database.Insert(healthyArticle);

            var relationSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCRelation, SubHeadingItalian = "Relazioni", ImageUrl = "Relationship.jpg", HeadingId = pregnantHeading.Id };
            _database.Insert(relationSubHeading);
            // This is the fourth and last article under the pregnancy heading.
            // GetContentSubHeadingsByContentId for that heading returns these four subheadings.
            var relationArticle = new Article() { Description1 = "As your partner grows in size, you will have less room between the sheets so you might want to work on different positioning (we will leave the research to you). With intimacy in mind, it might be a good idea to lend an ear more often to your partner and a strong shoulder for her to cry on/lean on.  So invest a little more time in her now, as after baby is born, there will be little to no alone-time together.", Description2 = "Also, just a hint, it can’t be easy feeling like she is turning into a whale so remind her of how well she is doing and how good she looks! As for you, you might not feel the transformation to parenthood now (as she does) until after the baby is born, so don’t worry too much about that, just as long as you keep a 2-way communication line open! ", Image1 = "Relationship.jpg", Image2 = "", SubHeadingId = relationSubHeading.Id, Key = "sheispregnant", HtmlFileName = "relationship" };
            _database.Insert(relationArticle);

            // This heading's key is "Birth", with a capital letter, unlike "sheispregnant".
            // Lookups by key must use the same casing.
            var birthHeading = new ContentHeading() { Heading = AppResource.DCBirth, HeadingItalian = "Parto", HeadingImage = "BirthContent.jpg", Key = "Birth" };
            _database.Insert(birthHeading);

            var whoCanHelpSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCWhoCanHelp, ImageUrl = "whocanhelp.jpg", SubHeadingItalian = "Chi puo' aiutare durante il parto?", HeadingId = birthHeading.Id };
            _database.Insert(whoCanHelpSubHeading);
            // HtmlFileName is set separately from the image name on every article. Here it is
            // "whocanhelpUs", while the image is "whocanhelp.jpg".
            var whoCanHelpArticle = new Article() { Description1 = "So this is just one of the jobs that only mamma can do! Fear not though, you do have a role here as most modern-day women prefer that their partners are fully involved.<br>It’s a good idea to discuss this prior to the birth. Most women are happy for their partner to be by their side, reassuring them and holding their hand. Other women want their partners to be more active during the birth so if jumping in the birth pool while your partner delivers baby, catching the baby, cutting the cord, packing up the placenta, cooking the placenta isn’t for you, then speak up now! <br>", Description2 = "You might also be overwhelmed with emotions during the birth, so pack an extra hanky in that hospital bag. Don’t worry about your male pride, every midwife and health professional has seen it, dads shedding tears during the birth or after baby is delivered is very common.  And while on the topic of emotions, you might want to also consider having a ‘doula’ in the room (third person who acts on behalf of the parents during the birth). A ‘doula’ is really helpful as he/she can make decisions on your behalf according to a birth plan that you have already discussed and agreed on, as normally all that stuff goes out the window during your emotional roller coaster ride and as you help bring your son/daughter into the world! ", Image1 = "whocanhelp.jpg", Image2 = "", SubHeadingId = whoCanHelpSubHeading.Id, Key = "Birth", HtmlFileName = "whocanhelpUs" };
            _database.Insert(whoCanHelpArticle);

            var preparationSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCBirthPrep, SubHeadingItalian = "Preparazione al parto", ImageUrl = "preparation.jpg", HeadingId = birthHeading.Id };
            _database.Insert(preparationSubHeading);
            // Lines in the text are separated by <br>, and list markers are written into it as
            // characters, tabs included.
            var preparationArticle = new Article() { Description1 = "Women have been given birth for centuries. Without this normal and natural process, we wouldn’t have survived as a human race. However, in recent years birth is actually viewed by many as a pathology and has become a more complicated process with many hospitals and medics promoting birth interventions.<br>Such interventions include: <br> - -\tOpen abdominal surgery to remove the baby from the womb (C-Section)<br>- -\tPain relief e.g. epidurals, spinal blocks, gas and air<br>- -\tMedication to force commencement of labor (induction)<br>-\tAssisted delivery methods including forceps, suction, episiotomy <br>These medical interventions are designed to help mamma deliver the baby when there are complications. However, many of these interventions are no longer reserved only for the mammas and babies in medical need of them, but interventions are now widely available (including on demand) for those mums and babies who choose to have them.  <br>We strongly recommend that you do your research and base your birth plan on the facts. Informed decision making is important so that mamma is confident in delivering your baby.  You will definitely make super husband of the year if you order some books now and find some birth preparation courses in your local area.<br>Books we recommend:<br>“Childbirth without fear by Grantly dick Reed”.", Description2 = "The day-by-day pregnancy book by Maggie Blott.", Image1 = "preparation.jpg", Image2 = "", SubHeadingId = preparationSubHeading.Id, Key = "Birth", HtmlFileName = "preparation" };
            _database.Insert(preparationArticle);

            var giveBirthSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCWheretogive, SubHeadingItalian = "Dove partorire?", ImageUrl = "givebirth.jpg", HeadingId = birthHeading.Id };
            _database.Insert(giveBirthSubHeading);
            var giveBirthArticle = new Article() { Description1 = "This will all depend on how your partner views birth and how you feel after researching the different options. Some women, especially for a first-time birth prefer to give birth in a hospital in case something goes wrong, other women choose to give birth at home because there are no medical reasons for them to give birth under medical care. Another option which is becoming very popular is giving birth in midwife led units. You will have to discuss this with your partner and perhaps it might be a good idea to arrange a visit with different birth centers (hospital and non-hospital) as this can also impact your decision.", Description2 = "", Image1 = "givebirth.jpg", Image2 = "", SubHeadingId = giveBirthSubHeading.Id, Key = "Birth", HtmlFileName = "givebirth" };
            _database.Insert(giveBirthArticle);

            var insideSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCAttend, SubHeadingItalian = "Vuoi entrare in sala parto?", ImageUrl = "inside.jpg", HeadingId = birthHeading.Id };
            _database.Insert(insideSubHeading);
            var insideArticle = new Article() { Description1 = "You may not have any choice! You helped make this baby so you can support her to bring baby into this world! Or at least that is what she might be thinking! So if you have doubts about being present at the birth be careful in how you approach the subject and express any fears you have about being part of the birth (if any). Together you will come to a decision that will work for you both.", Description2 = "", Image1 = "inside.jpg", Image2 = "", SubHeadingId = insideSubHeading.Id, Key = "Birth", HtmlFileName = "inside" };
            _database.Insert(insideArticle);

            var laborSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCLabor, ImageUrl = "labor.jpg", HeadingId = birthHeading.Id, SubHeadingItalian = "Il travaglio" };
            _database.Insert(laborSubHeading);
            // The text is stored as written, including its double <br> breaks.
            var laborArticle = new Article() { Description1 = "Quickly describe different stages and contractions.<br><br>Stages of labor<br>Stage 1: the first stage of labor is made up of cocntractions that will get longer, stronger, and more frequent. When the cervix is dilated to about 4 cm, mamma is in established labor. For a first baby, this stage of labor can last 8 to 18 hours, if not its more than likely to be around 5 to 12 hours.<br><br>", Description2 = "", Image1 = "labor.jpg", Image2 = "", SubHeadingId = laborSubHeading.Id, Key = "Birth", HtmlFileName = "labor" };
            _database.Insert(laborArticle);

            var duringSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCYourrole, SubHeadingItalian = "Il tuo ruolo durante il parto", ImageUrl = "during.jpg", HeadingId = birthHeading.Id };
            _database.Insert(duringSubHeading);
            // This is the sixth and last article under the birth heading.
            var duringArticle = new Article() { Description1 = "Put your feet up and have a beer, sure why not, she is enjoying a spa-day in that birth pool. This might very well be possible during the early stages of labor if she is very calm and relaxed and is agreeable, however, many women tend to freak out and their fears take over so perhaps having a beer might not be a good idea after all. You are primarily there to emotionally support your other half and to literally wait on her hand and foot and that means to do anything she asks from bringing her a bottle of water, massaging her feet, change the music to talk to the midwives on her behalf. At times, this might feel you are not doing very much but seriously you are doing a lot because it is those little things that make the biggest difference; she will appreciate it more than you know. ", Description2 = "And just a small note on bodily fluids, you might see or smell some and this is totally normal! Just know that this doesn’t mean something bad is happening; at the end you will feel very happy that you have taken part in the birth.", Image1 = "during.jpg", Image2 = "", SubHeadingId = duringSubHeading.Id, Key = "Birth", HtmlFileName = "during" };
            _database.Insert(duringArticle);

            // The key "Afterthebabyborn" and the image name "Afterthebabyisborn.jpg" are separate
            // strings. Nothing ties a heading's key to its image.
            var afterBirthHeading = new ContentHeading() { Heading = AppResource.DCAfter, HeadingItalian = "Dopo la nascita", HeadingImage = "Afterthebabyisborn.jpg", Key = "Afterthebabyborn" };
            _database.Insert(afterBirthHeading);

            var sleepSafeSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCSleepSafe, ImageUrl = "Sleepsafe.jpg", SubHeadingItalian = "Sonno sicuro", HeadingId = afterBirthHeading.Id };
            _database.Insert(sleepSafeSubHeading);
            // The sleep article's body text is stored in both Description1 and Description2.
            var sleepSafeArticle = new Article() { Description1 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Description2 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Image1 = "Sleepsafe.jpg", Image2 = "", SubHeadingId = sleepSafeSubHeading.Id, Key = "Afterthebabyborn", HtmlFileName = "Sleepsafe" };
            _database.Insert(sleepSafeArticle);

            var breastfeedingSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCFeeding, SubHeadingItalian = "Allattamento", ImageUrl = "Breastfeeding.jpg", HeadingId = afterBirthHeading.Id };
            _database.Insert(breastfeedingSubHeading);
            // Description2 holds a numbered list made of tab-separated numbers and <br> breaks,
            // and uses <b> for emphasis elsewhere.
            var breastfeedingArticle = new Article() { Description1 = "The World Health Organization (WHO) recommends that babies are exclusively breastfed for the first six months of life with continued breastfeeding along with appropriate complementary foods up to two years of age or beyond.<br>Breastfeeding is the normal way to feed baby, so don’t get over excited here, as it is not meant to be sexy. In-fact, for mum this can feel very un-sexy! In the early days and weeks this can be very tough for mum, physically and emotionally but it does get better and easier with time! Breastmilk is not only about food, it is also about immunity, love and protection and food just happens to be in there. Therefore, by supporting and encouraging your partner to breastfeed, you are in fact giving them the most valuable gift that you could ever provide, as baby and mama will feel the benefits for a life-time with lowered risk of certain diseases, including cancer - something money cannot buy.<br>Virtually all women can breastfeed, however, there may be instances where a woman cannot breastfeed or has made an <b>informed-decision</b> not to breastfeed. In these cases, mamma may choose to exclusively pump breastmilk, or seek donor-breastmilk or use formula milk, all of which can be given to baby in a bottle.<br>Lack of breastfeeding support by partners, family and society in general are one of the main contributing factors to women choosing not to breastfeed or to stopping breastfeeding earlier than the recommended duration. Therefore, we have outlined some key points where you can help mamma and baby’s chances of breastfeeding successfully.", Description2 = "1.\tBe prepared!<br>Sometimes women and babies can encounter breastfeeding issues, but being proactive can help. Look for support groups near you including on social media, nearest licensed lactation consultant (IBCLC) and perhaps order  “The womanly art of breastfeeding” by La Leche League.<br>2.\tFeed Mamma!<br>Body building another human being is a serious job. Offer nutritious extra-large sized meals and snacking platters to mamma. Keep offering water to keep mamma hydrated.<br>3.\tProp Mamma up with cushions and help mamma and baby to get comfy!<br>4.\tPrivacy<br>Superdad, prepare for long and frequent feeds, baby needs to be very close to mamma and vice versa. Therefore, if people visiting and wanting to hold the baby is interfering with feeding or mamma’s comfort levels, it’s up to you to respectfully ask people to help in other ways e.g. clean the kitchen or do some messages, or to just not visit or go home. <br>5.\tProtect mamma’s decision to breastfeed!<br>Well-meaning family and friends may not understand breastfeeding and may unknowingly or knowingly put pressure on you and mamma to stop breastfeeding or to limit feeds. Mamma will be exhausted and may be vulnerable so it’s up to you Superdad to step in and when needed and protect mamma and baby from potentially harmful pressure and comments from family and friends.<br>6.\tHelp assemble and dissemble the breast pump and sanitize it (if she chooses to pump).<br>7.\tIf baby needs burping or nappy changed, you can do this in between feeds.<br>8.\tBring baby to mamma during night feeds.", Image1 = "Breastfeeding.jpg", Image2 = "", SubHeadingId = breastfeedingSubHeading.Id, Key = "Afterthebabyborn", HtmlFileName = "Breastfeeding" };
            _database.Insert(breastfeedingArticle);

            var sleepRoutineSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCBabysleep, SubHeadingItalian = "Sonno e routine del bambino", ImageUrl = "sleeproutine.jpg", HeadingId = afterBirthHeading.Id };
            _database.Insert(sleepRoutineSubHeading);
            // Links packs several addresses into one comma-separated string. Among the articles
            // built here, only this one sets Links.
            var sleepRoutineArticle = new Article() { Description1 = "If your partner is breastfeeding, she will probably be taking the brunt of the night time wakening’s so be kind with her and let her lie-in in t-he morning while you take the baby for a short walk.<br>With that said, you should still adjust your expectations and your own bed-time, because the nightmare is just about to get real. Babies naturally do not sleep throughout the night, and interfering with this process of development e.g. sleep training, can be detrimental.  Babies wake for many reasons, including, regulating their own breathing, fear and loneliness. With earlier bed times for all and daytime napping for mamma with baby, as a family you will find your own new rhythm and routine, so just rock with it. <br>Always lie your baby on his or her back when putting him/her down to sleep and in a place free from toys and free from extra blankets/pillows. The room temperature should be between 18-20 degrees C and well ventilated and take extra care not to overdress baby as overheating can be fatal. You can check your child’s temperature in the nape of the neck.<br>A baby is born expecting close contact with his/her mother day and night. This is why many parents decide to co-sleep with baby. A mother sleeping with her baby is perfectly normal and co-sleeping is safe when done carefully and according to safe co-sleeping guidelines, which can be found here. Baby should never be placed in between parents at night, and should only lie with the mother. ", Description2 = "", Image1 = "sleeproutine.jpg", Image2 = "", SubHeadingId = sleepRoutineSubHeading.Id, Key = "Afterthebabyborn", HtmlFileName = "sleeproutine", Links = "https://www.nct.org.uk/baby-toddler/sleep/co-sleeping-or-bed-sharing-your-baby-risks-and-benefits , https://www.lullabytrust.org.uk/safer-sleep-advice/co-sleeping/ , https://www.llli.org/the-safe-sleep-seven/ " };
            _database.Insert(sleepRoutineArticle);

            var nappySubHeading = new ContentSubHeading() { SubHeading = AppResource.DCDiaper, SubHeadingItalian = "Il cambio dei pannolini", ImageUrl = "Nappy.jpg", HeadingId = afterBirthHeading.Id };
            _database.Insert(nappySubHeading);
            // VideoUrl and PosterImage are set only on the nappy and bath articles, so they are
            // the only articles built here that carry a video and a poster image.
            var nappyArticle = new Article() { Description1 = "Who thought diaper changes could be fun? It’s not all about poo and pee as changing diapers is a time to play, caress and talk to them. Babies who tend to spew up after drinking are best changed before their feed.  For cleaning, dry baby wipes are best as there are no irritants on them.  If using dry baby wipes, use them with warm water and a little oil.<br>Steps to Changing a Diaper<br><b>Before starting, gather your supplies: clean diapers, dry baby wipes / cotton balls, warm water, diaper cream or ointment, clean clothes (in case the diaper has leaked).</b>", Description2 = "Step 1: Lie baby on his/her back on a safe flat, soft and surface e.g. a over a clean towel on the bed or carpet or on a changing table.  Never leave baby alone, not even for one second and keep a hand on him/her at all times as baby can roll or move<br>Step 2: Unfold a clean diaper and leave it to one side. Put another clean diaper or washable towel beneath your baby in case she pees or has a bowel movement. If you have a boy, place a dry baby wipe over his penis to catch any urine before you become the target. Try talking, singing or make funny faces to distract your baby as you change him.<br>Step 3: Wipe from front to back and clean inside all the creases. If your baby has had a bowel movement, use the unsoiled parts of the dirty diaper to clean up as much of the mess as possible.  To prevent diaper rash, apply some Vaseline and treat any pink or sore looking areas with diaper cream.<br>Step 4: Lift your baby’s legs and place the clean, unfolded diaper that you set aside earlier under his bottom. If you have a boy, ensure his penis is pointing down.<br>Step 5: Pull the front of the diaper between his legs and fasten.<br>Step 6: To contain the mess and odour, roll up the dirty diaper before disposing of it. Don’t forget to wash your hands with soap and warm water when you’re finished!", Image1 = "Nappy.jpg", Image2 = "", SubHeadingId = nappySubHeading.Id, Key = "Afterthebabyborn", VideoUrl = "https://www.youtube.com/watch?v=EsS_gQN_Z4g", PosterImage = "poster_nappy.jpg", HtmlFileName = "Nappy" };
            _database.Insert(nappyArticle);

            var bathSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCBath, SubHeadingItalian = "Il bagnetto", ImageUrl = "Bath.jpg", HeadingId = afterBirthHeading.Id };
            _database.Insert(bathSubHeading);
            // Like the nappy article, this one sets both VideoUrl and PosterImage.
            var bathArticle = new Article() { Description1 = "You only need to bathe your baby once per week. Too much washing can harm babies’ skin and bath salts and soaps are unnecessary. Just use warm water. Shampoo is not necessary at all for babies or for adults and chemicals in shampoo can actually cause harm to baby’s scalp. Hair is self-cleaning and warm water is enough to wash out dirt, sweat and debris. <br><b>How do I give my newborn a bath?</b>Choose the right time to do this e.g. when you don’t expect interruptions, baby is between feeds and is alert and content and decide where you will wash baby, e.g. in baby washing bowl, basin, sink etc. ", Description2 = "1.\tBefore starting, get everything ready in advance: wash your hands, ensure that the room and water are warm and there are no draughts (close windows and doors) as babies loose body heat quickly; gather supplies – cotton pads, sponge, clean towel and at least one set of clean clothes and diapers.<br>2.\tPour cold water in the bath first, and then add the hot water until the water is comfortably warm ( 37 degrees C to 38 degrees C) and not too hot. If you don’t have a thermometer, test the water temperature dipping your elbow into the water (not hand). The water should feel neither hot nor cold. Fill the bath with about 8cm to 10cm (3in to 4in) of water.<br>3.\tUndress your baby completely.  If there's poo in the nappy, clean her genitals and bottom before putting her in the bath.<br>4.\tGently introduce baby to the water by gradually slipping your baby into the bath feet-first, using one hand to support her neck and head. The water should cover her shoulders so she doesn't get cold. Never leave your baby alone in the bath, not even for a few seconds.<br>5.\tUsing your other arm, gently wash your baby using a sponge/cotton pads and warm water only. Taking care to wash in all the cervices of skin. Using damp cotton balls and a few drops of oil clean just outside the ears and behind the ears. At the end, gently pour a little warm water over baby’s head. (If your baby has cradle cap [dry, flaky skin] you may want to gently wipe some olive oil over his/her scalp before bathing and then rinse scalp just before taking him/her out of the bath.)<br>6.\tLift her/him out of the bath and straight on to a dry hooded towel. Lift her with one hand supporting her neck and head, and your other hand under her bottom, with your thumb and forefinger around one thigh.<br>7.\tDry your baby off and keep her/him warm. Wrap your baby in the towel, pat her dry straight away, and then put her nappy on.<br>8.\tNow dress your baby in clean clothes. Newborns lose heat rapidly so, depending on how cold it is, you may want to wrap her in a dry, warm blanket, too.", Image1 = "Bath.jpg", Image2 = "", SubHeadingId = bathSubHeading.Id, Key = "Afterthebabyborn", VideoUrl = "https://www.youtube.com/watch?v=dBVUeYNWSLY", PosterImage = "poster_bath.jpg", HtmlFileName = "Bath" };
            _database.Insert(bathArticle);

            var environmentSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCHealtyEnv, SubHeadingItalian = "Ambiente sano", ImageUrl = "Healthyenvironment.jpg", HeadingId = afterBirthHeading.Id };
            _database.Insert(environmentSubHeading);
            var environmentArticle = new Article() { Description1 = "<b>Clothing and temperature regulation</b><br>Babies are often overdressed and are too warm. Always check that your child is not too warm or not too cold by checking the temperature in the nape of the neck. Never cover the opening of a pram with a blanket as this can cause baby to overheat, instead use dedicated umbrellas to shield baby from sun.<br><b>Fresh air</b><br>You know what cabin fever is like, and so does your baby! A daily walk or two is good for you, mamma and baby. It’s also a perfect opportunity for you to work on your relationship with mamma or to let mamma rest at home.<br><b>Sun</b><br>Baby’s skin is delicate and needs to be protected from sun-rays. Children less than 1 year old should never be exposed directly to the sun. Always keep your child in the shade and dress in light clothes on warm days. Protect their eyes with a broad-brimmed hat and perhaps sunglasses too.", Description2 = "", Image1 = "Healthyenvironment.jpg", Image2 = "", SubHeadingId = environmentSubHeading.Id, Key = "Afterthebabyborn", HtmlFileName = "Healthyenvironment" };
            _database.Insert(environmentArticle);

            var sicknessSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCSick, SubHeadingItalian = "La malattia", ImageUrl = "Sickness.jpg", HeadingId = afterBirthHeading.Id };
            _database.Insert(sicknessSubHeading);
            var sicknessArticle = new Article() { Description1 = "Colds may be the beginning of an illness and can lead to other infections. Stuffy noses can impede breathing and the intake of food. Saline nasal drops and sprays must only be administered in the correct dosage and for short time. <br>Sick babies and children often have no appetite and this is no reason to worry. However, it is necessary to make sure that baby is drinking enough fluids. Breastmilk not only provides your baby with nutrition and water but also with antibodies which help him/her fight the illness.  If your partner is not breastfeeding, make sure that baby is drinking enough milk or water (cool boiled) to stay hydrated. Above all, sick babies need your love and attention more than ever, so pack in as many cuddles as you possibly can. <br>If you think your baby has more than just a cold then do not hesitate to make an appointment with her/his doctor/pediatrician.", Description2 = "", Image1 = "Sickness.jpg", Image2 = "", SubHeadingId = sicknessSubHeading.Id, Key = "Afterthebabyborn", HtmlFileName = "Sickness" };
            _database.Insert(sicknessArticle);

            var cryingSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCCrying, SubHeadingItalian = "Il pianto", ImageUrl = "Crying.jpg", HeadingId = afterBirthHeading.Id };
            _database.Insert(cryingSubHeading);
            // Description2 builds a bullet list from "•" and tab characters, joined by <br>
            // breaks.
            var cryingArticle = new Article() { Description1 = "Some of the most common reasons for crying include: wet/dirty diaper, hunger, loneliness, wind, tiredness, being uncomfortable (e.g. too hot/cold), boredom or overstimulation. The amount babies cry tend to peak around 7 weeks.<br><br>Here are some ways of soothing baby.<br>", Description2 = "•\tIf mamma is breastfeeding and in doubt as to why baby is crying, offer the breast.<br>•\tIf formula feeding, check the time to see if baby is due another feed. If it’s time, then offer some milk.<br>•\tCheck the diaper, and if needed, change the diaper.<br>•\tCheck baby is not too hot or cold, add/remove clothes and change temperature of room accordingly.<br>•\tSkin to skin contact – strip mamma and baby down to their waists and allow them to cuddle together. Or dad, you can try this too.<br>•\tTry baby-wearing – place baby in a sling so they are close to you.<br>•\tGentle rocking in your arms, or in pram. <br>•\tTry gentle baby massage.<br>•\tSing or talk to your baby, play white noise, or soothing music.<br>•\tTry placing him/her down to sleep, if breastfeeding, he/she will probably fall asleep at the breast.<br>•\tTry gentle burping.<br>•\tSometimes baby’s cry due to feeding issues or illness, if you think this is the case, contact a licensed lactation consultant or other appropriate health care professional.<br><b>Crying mummy</b><br>She is crying! What?! I thought she was supposed to be happy!<br>Remember, a new mamma is also born, so just like baby, she might find herself crying sometimes in this new realm. This is all down to hormones and exhaustion and there’s a name for it “baby blues”.<br>But baby-blues normally do not last more than 2 weeks, so if you notice that the symptoms continue (prolonged sadness), or if you notice that symptoms just begin after 2 weeks then it’s time to talk to a professional as this may or may not be something more serious (post-natal depression and/or anxiety).  Sometimes mammas are great at hiding this, so it’s good to stick your feelers out every now and then to see if there is something going on. <br>What can you do to help?<br>First encourage her to talk about her feelings, secondly reassure her that this is normal after the birth and thirdly maybe talk to a health professional about what’s going on, as post-natal depression/anxiety is very serious and if left untreated or unmanaged can lead to complications.<br>Exhaustion can also play a major role, so help out with tasks as much as you can and perhaps ask family to help by taking over some house hold chores such as cooking and cleaning. A good family who want to support you will not mind helping out in any way they can.<br><b>Crying dad</b><br>What?? no, never! I’ve never cried in my life.<br>Sorry to break it to you dads, you’re not immune to this transformation and like a new mamma and baby are born, you are too! This unfamiliar territory of new responsibility, relationship changes and chaos can be totally overwhelming. It is for this reason that post-natal depression and anxiety can also occur in dads. If you feel moody, a bit down, or find yourself shedding a tear or two and you know something isn’t quite right, then do talk to someone you trust or visit your doctor.", Image1 = "Crying.jpg", Image2 = "", SubHeadingId = cryingSubHeading.Id, Key = "Afterthebabyborn", HtmlFileName = "Crying" };
            _database.Insert(cryingArticle);

            var afterRelationshipSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCRelationship, SubHeadingItalian = "Relazioni", ImageUrl = "afterbirthrelationship.jpg", HeadingId = afterBirthHeading.Id };
            _database.Insert(afterRelationshipSubHeading);
            // This is the ninth and last article under the after-birth heading.
            var afterRelationshipArticle = new Article() { Description1 = "What relationship? You might ask. Many men feel jealous that mamma spends all her time with baby: so sorry to break it to you, as mamma and baby will be inseparable, 24/7. The best thing you can do is to support this as your baby is very helpless outside the womb and needs the familiarity and security that mamma’s body can provide.  Therefore, finding time alone can be impossible so be resourceful and grab those moments when you can, e.g. for breastfeeding mums, mum can feel lonely during those lengthy feeding sessions, so why not use this time to bond together as a family. Your other half will appreciate this more than you know. <br>Time will fly by and after a few months, you might be able to steal an hour or two together alone as your baby is looked after by someone you completely trust. As for time between the sheets, you may want to let her know that you still want and desire her but do this without pressure! ", Description2 = "It can take a bit of time for your other half to want to get down and dirty again, sometimes weeks, sometimes months. This all depends on how well she is healing after the birth and if she experienced any birth or breastfeeding trauma. But when Mamma is ready, she will let you know! ", Image1 = "afterbirthrelationship.jpg", Image2 = "", SubHeadingId = afterRelationshipSubHeading.Id, Key = "Afterthebabyborn", HtmlFileName = "afterbirthrelationship" };
            _database.Insert(afterRelationshipArticle);

            // This heading groups seven subheadings, each with one article, under the key
            // "BabyDevelopment".
            var developmentHeading = new ContentHeading() { Heading = AppResource.DCBabydevelopment, HeadingItalian = "Sviluppo del bambino", HeadingImage = "Babydevelopment.jpg", Key = "BabyDevelopment" };
            _database.Insert(developmentHeading);

            var stagesSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCDevelopmentStages, SubHeadingItalian = "Fasi di sviluppo", ImageUrl = "developmentstage.jpg", HeadingId = developmentHeading.Id };
            _database.Insert(stagesSubHeading);
            // Only Image1, HtmlFileName and SubHeadingId separate this article from the weaning
            // article below.
            var stagesArticle = new Article() { Description1 = "Weaning, what’s that? This is when baby is introduced to solids, no sooner than 6 months old. There are two types of weaning, baby-led or traditional weaning. Baby led weaning is fast becoming the most popular choice of weaning, as it’s the most natural way to wean a baby especially if breastfeeding as breastfeeding is also baby-led. For more information on baby-led weaning you can download our Free app. ", Description2 = "Traditional weaning, otherwise known as spoon feeding may appear favorable to some parents (less mess) however, its popularity is declining as it does not allow baby to experience different textures and takes all control off baby. Afterall, only a baby can know when they feel full.", Image1 = "developmentstage.jpg", Image2 = "", SubHeadingId = stagesSubHeading.Id, Key = "BabyDevelopment", HtmlFileName = "DevelopmentStages" };
            _database.Insert(stagesArticle);

            var weaningSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCWeaning, SubHeadingItalian = "Svezzamento", ImageUrl = "Weaning.jpg", HeadingId = developmentHeading.Id };
            _database.Insert(weaningSubHeading);
            var weaningArticle = new Article() { Description1 = "Weaning, what’s that? This is when baby is introduced to solids, no sooner than 6 months old. There are two types of weaning, baby-led or traditional weaning. Baby led weaning is fast becoming the most popular choice of weaning, as it’s the most natural way to wean a baby especially if breastfeeding as breastfeeding is also baby-led. For more information on baby-led weaning you can download our Free app. ", Description2 = "Traditional weaning, otherwise known as spoon feeding may appear favorable to some parents (less mess) however, its popularity is declining as it does not allow baby to experience different textures and takes all control off baby. Afterall, only a baby can know when they feel full.", Image1 = "Weaning.jpg", Image2 = "", SubHeadingId = weaningSubHeading.Id, Key = "BabyDevelopment", HtmlFileName = "Weaning" };
            _database.Insert(weaningArticle);

            var linguisticSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCLinguistic, SubHeadingItalian = "Sviluppo linguistico", ImageUrl = "Linguistic.jpg", HeadingId = developmentHeading.Id };
            _database.Insert(linguisticSubHeading);
            var linguisticArticle = new Article() { Description1 = "Talk to your child from the moment he/she is born (and even before) in your mother tongue. Name items around you, talk to them about what you are doing, e.g. while changing their diaper, talk out the steps. If your mothertongue is different to that of mamma’s mothertounge, then its best you both speak in your own languages to baby as baby learns language by association.", Description2 = "", Image1 = "Linguistic.jpg", Image2 = "", SubHeadingId = linguisticSubHeading.Id, Key = "BabyDevelopment", HtmlFileName = "Linguistic" };
            _database.Insert(linguisticArticle);

            var teethingSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCTeething, SubHeadingItalian = "Mettere i denti", ImageUrl = "Teething.jpg", HeadingId = developmentHeading.Id };
            _database.Insert(teethingSubHeading);
            // Description2 here holds a single space rather than an empty string.
            var teethingArticle = new Article() { Description1 = "Babies teeth at different rates and different times, however, most babies cut their first tooth in the second half of the first year. Teething can be painful for baby and can therefore they may wake more often at night and may whine or cry more. Cold teethers can help, breastmilk will help due to its natural analgesic effect and as a last resort a pediatric pain killer should be given under advice of your pharmacist/doctor. ", Description2 = " ", Image1 = "Teething.jpg", Image2 = "", SubHeadingId = teethingSubHeading.Id, Key = "BabyDevelopment", HtmlFileName = "Teething" };
            _database.Insert(teethingArticle);

            var teethCleaningSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCTeeth, SubHeadingItalian = "Pulizia dei denti", ImageUrl = "Teethcleaning.jpg", HeadingId = developmentHeading.Id };
            _database.Insert(teethCleaningSubHeading);
            var teethCleaningArticle = new Article() { Description1 = "Get your baby used to cleaning their teeth early. Choose a soft tooth brush suitable to your babies age and in the evening, preferably after feeding take a minute to brush your child’s teeth, even if they only have one!", Description2 = "", Image1 = "Teethcleaning.jpg", Image2 = "", SubHeadingId = teethCleaningSubHeading.Id, Key = "BabyDevelopment", HtmlFileName = "Teethcleaning" };
            _database.Insert(teethCleaningArticle);

            var toysSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCToys, SubHeadingItalian = "Giocattoli e dispositivi", ImageUrl = "Toysanddevices.jpg", HeadingId = developmentHeading.Id };
            _database.Insert(toysSubHeading);
            var toysArticle = new Article() { Description1 = "Don’t use baby walkers as they impede the development of your child and are prohibited in some countries. Furthermore they place an unfavorable load on the hips and can lead to dangerous falls.", Description2 = "Babies need only a few toys and many toys can be made at home e.g. hiding things and looking for them, arranging and rearranging items and putting things in and out of a container. Household objects such as pots and pans are great for music making.", Image1 = "Toysanddevices.jpg", Image2 = "", SubHeadingId = toysSubHeading.Id, Key = "BabyDevelopment", HtmlFileName = "Toysanddevices" };
            _database.Insert(toysArticle);

            var accidentsSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCAccidents, SubHeadingItalian = "Incidenti e prevenzione", ImageUrl = "AccidentsandPrevention.jpg", HeadingId = developmentHeading.Id };
            _database.Insert(accidentsSubHeading);
            var accidentsArticle = new Article() { Description1 = "This is where you can really showcase your handy work. Mamma will also really appreciate you showing your initiative here.", Description2 = "Your baby will be exploring and will want to discover the world around her/him, so you will need to reorganize your shelves and cupboards, placing dangerous items and products out of reach of your child. Put child locks on cupboards, safety covers on sockets and ensure that your child is fully supervised in the kitchen especially when cooking.<br>Here are some of the hazards to consider: medicines, cleaning chemicals, cosmetics, poisonous plants, tools, knives, scissors, firelighters, plastic bags, sockets, cables, oven, hob, hot pots and pans, hot food, hot water.<br>So, what do you do if something happens?<br>Burns – place your child’s body part under lukewarm water for 15 minutes and cover the wound with a clean cloth or sterile gauze then go to the doctor as quickly as possible.<br>Falls – never leave your child alone if it is lying in an elevated place (bed, sofa, baby-changing unit). If your child has fallen and hit their head then visit your doctor/hospital immediately or call your doctor to discuss what action is needed.<br>In case of doubt, call your accident and emergency services for advice. ", Image1 = "AccidentsandPrevention.jpg", Image2 = "", SubHeadingId = accidentsSubHeading.Id, Key = "BabyDevelopment", HtmlFileName = "AccidentsandPrevention" };
            _database.Insert(accidentsArticle);

            // This heading groups six subheadings under the key "Accessories", and the content
            // setup ends with it.
            var accessoriesHeading = new ContentHeading() { Heading = AppResource.DCAccessories, HeadingItalian = "Accessori", HeadingImage = "Accessories.jpg", Key = "Accessories" };
            _database.Insert(accessoriesHeading);

            var strollerSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCStroller, SubHeadingItalian = "Passeggino", ImageUrl = "Stroller.jpg", HeadingId = accessoriesHeading.Id };
            _database.Insert(strollerSubHeading);
            var strollerArticle = new Article() { Description1 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Description2 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Image1 = "Stroller.jpg", Image2 = "", SubHeadingId = strollerSubHeading.Id, Key = "Accessories", HtmlFileName = "Stroller" };
            _database.Insert(strollerArticle);

            var childSeatSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCChild, SubHeadingItalian = "Seggiolino per auto", ImageUrl = "Childseat.jpg", HeadingId = accessoriesHeading.Id };
            _database.Insert(childSeatSubHeading);
            var childSeatArticle = new Article() { Description1 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Description2 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Image1 = "Childseat.jpg", Image2 = "", SubHeadingId = childSeatSubHeading.Id, Key = "Accessories", HtmlFileName = "Childseat" };
            _database.Insert(childSeatArticle);

            var babyCarrierSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCBabycarrier, SubHeadingItalian = "Fascia / Marsupio portabebè", ImageUrl = "Babycarrier.jpg", HeadingId = accessoriesHeading.Id };
            _database.Insert(babyCarrierSubHeading);
            var babyCarrierArticle = new Article() { Description1 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Description2 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Image1 = "Babycarrier.jpg", Image2 = "", SubHeadingId = babyCarrierSubHeading.Id, Key = "Accessories", HtmlFileName = "Babycarrier" };
            _database.Insert(babyCarrierArticle);

            var sleepingSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCSleeping, SubHeadingItalian = "Per dormire", ImageUrl = "Sleeping.jpg", HeadingId = accessoriesHeading.Id };
            _database.Insert(sleepingSubHeading);
            var sleepingArticle = new Article() { Description1 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Description2 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Image1 = "Sleeping.jpg", Image2 = "", SubHeadingId = sleepingSubHeading.Id, Key = "Accessories", HtmlFileName = "Sleeping" };
            _database.Insert(sleepingArticle);

            var babyBathSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCBabybath, SubHeadingItalian = "Per il bagnetto", ImageUrl = "Babybath.jpg", HeadingId = accessoriesHeading.Id };
            _database.Insert(babyBathSubHeading);
            var babyBathArticle = new Article() { Description1 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Description2 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Image1 = "Babybath.jpg", Image2 = "", SubHeadingId = babyBathSubHeading.Id, Key = "Accessories", HtmlFileName = "Babybath" };
            _database.Insert(babyBathArticle);

            // This subheading reuses AppResource.DCFeeding, the same resource as the breastfeeding
            // subheading, so both show the same text, while their Italian texts differ.
            var feedingSubHeading = new ContentSubHeading() { SubHeading = AppResource.DCFeeding, SubHeadingItalian = "Per l'allattamento", ImageUrl = "Feeding.jpg", HeadingId = accessoriesHeading.Id };
            _database.Insert(feedingSubHeading);
            var feedingArticle = new Article() { Description1 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Description2 = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem Ipsum has been the industry's standard dummy text ever since the 1500s, when an unknown printer took a galley of type and scrambled it to make a type specimen book. It has survived not only five centuries, but also the leap into electronic typesetting, remaining essentially unchanged. It was popularised in the 1960s with the release of Letraset sheets containing Lorem Ipsum passages, and more recently with desktop publishing software like Aldus PageMaker including versions of Lorem Ipsum.", Image1 = "Feeding.jpg", Image2 = "", SubHeadingId = feedingSubHeading.Id, Key = "Accessories", HtmlFileName = "Feeding" };
            _database.Insert(feedingArticle);
        }
        /// <summary>
        /// Rebuilds the built-in checklist items on every call. The seeded rows are removed, then
        /// 44 items are added: 17 "hospitalBag", 13 "goinghome" and 14 "pregnancy". Rows whose
        /// IsSeed is not true survive. Seeded items come back unselected, so their earlier ticks
        /// are lost.
        /// </summary>
        public void SetupCheckList()
        {
            DeleteCheckList();
            // Each item takes its main text from AppResource at call time and its Italian text
            // from a fixed string. It is stamped with DateTime.Now, which is evaluated separately
            // per item. It gets the group name GetCheckListByType filters on, and IsSeed true, so
            // the next rebuild removes it.
            AddCheckList(new CheckList() { Name = AppResource.HBagBirthplan, Name_IT = "Documentazione medica, la tessera sanitaria e Piano del Parto (se l’avete fatto)", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagDressinggown, Name_IT = "Una vestaglia", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagBackless, Name_IT = "Un paio di ciabatte comode", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagSocks, Name_IT = "2 o 3 paia di calzini", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagOldNightdress, Name_IT = "Una camicia da notte per il parto", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagSnacks, Name_IT = "Snacks e bevande", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagBooks, Name_IT = "Libri, riviste, tablet o portatile", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagMobilephonecharger, Name_IT = "Caricabatterie per cellulare", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagHairbands, Name_IT = "Fasce / mollette per capelli", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagMusic, Name_IT = "Musica (lettore MP3 o un lettore CD e alcuni CD)", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagSleepsuits, Name_IT = "2-3 cambi per il bambino, completi di body e tutina", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagBabyblanket, Name_IT = "Una copertina per il bambino", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagDiapers, Name_IT = "Pannolini", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagMuslin, Name_IT = "Mussole di cotone ", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagBabySocks, Name_IT = "Calzine per il bambino", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagBabyhat, Name_IT = "Un cappellino per il bambino", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.HBagBabyOutfit, Name_IT = "Un vestitino per il bambino per il viaggio a casa", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "hospitalBag", IsSeed = true });

            // The "goinghome" group, 13 items. The type string is all lower case, so queries must
            // match that exactly.
            AddCheckList(new CheckList() { Name = AppResource.GHCarseat, Name_IT = "Seggiolino auto", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHPram, Name_IT = "Carrozzina / passeggino / sistema combinato (DUO o TRIO)", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHSixSleepsuits, Name_IT = "6 magliette o body di cotone", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHSixvests, Name_IT = "6 tutine", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHTwocardigans, Name_IT = "2 felpe o golfini", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHHat, Name_IT = "Un cappellino", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHChangingmat, Name_IT = "Un fasciatoio", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHNappies, Name_IT = "Pannolini", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHBottles, Name_IT = "Biberon / contenitori / tettarelle / sterilizzatore (necessari solo se non si allatta)", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHPlenty, Name_IT = "Asciugamani / bavaglini / mussole di cotone", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHLoads, Name_IT = "Rotoli di carta da cucina e tamponi di cotone", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHBabywipes, Name_IT = "Salviette detergenti", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.GHNailScissors, Name_IT = "Una forbicina stondata per tagliare le unghiette", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "goinghome", IsSeed = true });

            // The "pregnancy" group, 14 items and the last in the list.
            AddCheckList(new CheckList() { Name = AppResource.PregAskRegular, Name_IT = "Chiedi regolarmente alla tua partner quando sono le prossime visite e offriti di andare con lei", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregCutOut, Name_IT = "Riduci o elimina il consumo di alcol, fumo e droghe. Cerca aiuto se necessario", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregPrepare, Name_IT = "Prepara pasti sani e nutrienti per te e la futura mamma", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregEncourage, Name_IT = "Incoraggia l'esercizio fisico per te e la tua partner", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregReadup, Name_IT = "Informati e fai ricerche sulla gravidanza, il parto e l’allattamento", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregReadUpClaim, Name_IT = "Informati e fai ricerche sugli aiuti finanziari del governo per le famiglie", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregLocate, Name_IT = "Cerca e prenota un corso di preparazione al parto per te e la tua partner", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregBookCourse, Name_IT = "Cerca e prenota un corso di preparazione all'allattamento", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregVisit, Name_IT = "Visita gli ospedali / case maternità e organizza un incontro con un'ostetrica", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregBuyBorrow, Name_IT = "Acquista o prendi in prestito le attrezzature indispensabili per il tuo bambino", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregResearch, Name_IT = "Fai ricerche, compra e installa un seggiolino per l’auto", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregBuggyPram, Name_IT = "Fai ricerche su passeggini e comprane uno", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregDiscuss, Name_IT = "Discuti e organizza dove il bambino dormirà (culla, letto condiviso, ecc.)", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
            AddCheckList(new CheckList() { Name = AppResource.PregHelp, Name_IT = "Aiuta la futura mamma a preparare la valigia per il parto", CreatedAt = System.DateTime.Now, IsSelected = false, ModifiedAt = System.DateTime.Now, Type = "pregnancy", IsSeed = true });
        }

        /// <summary>
        /// Clears the name table, then loads the six arrays in order: English boys, Italian boys,
        /// Spanish boys, English girls, Italian girls, Spanish girls. Each language goes into its
        /// own column, so one row holds one language's name. "Antonio", for example, appears in
        /// both the English and Italian boy lists and becomes two rows, one with Name set and one
        /// with Name_IT.
        /// </summary>
        public void SetUpBabyNames()
        {
            DeleteBabyName();

            // Gender is stored as the text of the BabyGender member, via ToString. Queries on
            // Gender must therefore use the same text that male.ToString() and female.ToString()
            // produce.
            foreach (var v in boyNames_en)
            {
                // Goes through AddBabyName, so a name already stored under Name, ignoring case, is
                // not inserted a second time. Trim strips the padding before the comparison.
                AddBabyName(new BabyName() { Name = v.Trim(), Gender = BabyGender.male.ToString() });
            }

            foreach (var v in boyNames_it)
            {
                // Only Name_IT is set on these rows, so later readers find the name in that
                // column, not in Name.
                AddBabyName(new BabyName() { Name_IT = v.Trim(), Gender = BabyGender.male.ToString() });
            }

            foreach (var v in boyNames_es)
            {
                // Only Name_ES is set on these rows. Multi-word names keep their inner spaces.
                AddBabyName(new BabyName() { Name_ES = v.Trim(), Gender = BabyGender.male.ToString() });
            }

            foreach (var v in girlNames_en)
            {
                // English girl names go into the same Name column as the boys, with the female
                // gender.
                AddBabyName(new BabyName() { Name = v.Trim(), Gender = BabyGender.female.ToString() });
            }

            foreach (var v in girlNames_it)
            {
                AddBabyName(new BabyName() { Name_IT = v.Trim(), Gender = BabyGender.female.ToString() });
            }

            foreach (var v in girlNames_es)
            {
                AddBabyName(new BabyName() { Name_ES = v.Trim(), Gender = BabyGender.female.ToString() });
            }

        }


        /// <summary>
        /// Fills the tools table only when it is empty, so the four rows are written once. Any
        /// existing row makes it return without changes. The tool names are fixed English literals,
        /// not AppResource text, so they do not follow the app language.
        /// </summary>
        public void SetupTools()
        {
            var tools = _database.Table<Tool>().ToList();
            // ToList does not return null, so the Count test is what decides. One existing tool is
            // enough to skip the inserts.
            if (tools != null && tools.Count > 0)
            {
                return;
            }

            _database.Insert(new Tool() { ToolName = "Baby Name Finder", ImageName = "name_finder.png" });
            _database.Insert(new Tool() { ToolName = "Contraction Timer", ImageName = "contraction_timer.png" });
            _database.Insert(new Tool() { ToolName = "Checklists", ImageName = "check_lists.png" });
            _database.Insert(new Tool() { ToolName = "Photo Sharing", ImageName = "photo_sharing.png" });
        }

        #endregion


        /// <summary>
        /// Returns every stored log row with no order applied.
        /// </summary>
        public List<Logger> GetLogger()
        {
            return _database.Table<Logger>().ToList();
        }

        /// <summary>
        /// Stores one log entry. Each call adds a row, and nothing in this class removes Logger
        /// rows.
        /// </summary>
        public void SaveLogger(Logger logger)
        {
            _database.Insert(logger);
        }
    }


}
