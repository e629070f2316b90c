/*
 * Declares an empty DBFunction class with only a parameterless constructor.
 */
namespace CMS.DBCreate.Classes
{
    class DBFunction
    {



        public DBFunction()
        {
        }




    }
}
