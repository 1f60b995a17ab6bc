/*
 * Moves a ghost forward every frame at a walking speed or at double that speed, holds it on a grid
 * lane while it wanders, and takes new headings from the objects it bumps into. Update first sets
 * the speed from Cacando, then advances along the facing, pins x to RX or z to RZ according to the
 * heading, and writes Rotacao as the yaw. OnCollisionEnter feeds that state: rotator objects set
 * RX, RZ and Rotacao, and a reducer object that carries this ghost's name raises Reduzir. On the
 * next Update, Reduzir ends the chase by zeroing Cacando and snapping the lane to the middle of
 * its 4-unit band. A square bound at ±15 turns the ghost back inward.
 */
using UnityEngine;

public class MovimentoGhost : MonoBehaviour {

    /// <summary>
    /// Current speed in units per second. Update overwrites it every frame with Correr or andarIni,
    /// so a value set here during play does not last.
    /// </summary>
    public float andar;
    public float Correr;
    public float andarIni;
    /// <summary>
    /// Holds the last draw from Random.Range(1, 100) in OnCollisionEnter, which runs from 1 to 99
    /// and picks the heading band.
    /// </summary>
    public int RotaAlea;
    public int Serial;

    /// <summary>
    /// Rotacao is the yaw in degrees applied on every Update. The lane pinning and the Canto
    /// reversal only recognise exactly 0, 90, 180 or 270.
    /// </summary>
    public float Rotacao, RotacaoAtual;

    /// <summary>
    /// Lane coordinates. While wandering, the ghost's x is held at RX on a 0 or 180 heading and its
    /// z is held at RZ on a 90 or 270 heading.
    /// </summary>
    public float RX, RZ;


    public int Cacando;
    //1 = Pogai
    //2 = Godai

    public bool Reduzir;

    public bool test;

    // Use this for initialization
    void Start () {
        // Both values are taken from the starting speed: andar 3 gives Correr 6 and andarIni 3.
        // andarIni keeps the walking speed because andar is overwritten later.
        Correr = andar * 2;
        andarIni = this.andar;

        // Unity's integer Random.Range excludes the maximum, so Serial runs from 1 to 9999.
        Serial = Random.Range(1, 10000);

        // A ghost named "Ghost" that draws 4821 becomes "Ghost4821". A reducer object must carry
        // this exact name to affect this ghost.
        this.gameObject.name = gameObject.name + Serial.ToString();
    }
	
	// Update is called once per frame
	void Update () {
        

   
        //Caçador = 1
        //Andar normal = 0
        //Hunting
        if (Cacando == 1 || Cacando == 2)
        {
            // The speed is reassigned before the move, so a change to Cacando takes effect in the
            // same frame.
            this.andar = Correr;
        }
        //If not Hunting
        else
        {
            this.andar = andarIni;
        }
        //Controla a movimentação do GameObject
        //O transform.position controla qual a posição daquele game object
        //no sistema de coordenada global. Enquanto o Transform.forward faz
        //com que o GameObject Vá em sua direção para onde etá apontado
        transform.position += transform.forward * andar * Time.deltaTime;
        
        
        // While wandering, the axis the ghost is not travelling along is forced back to its lane.
        // Facing 0 or 180 moves along z, so x is reset to RX. Facing 90 or 270 moves along x, so z
        // is reset to RZ.
        if((Rotacao == 0 && Cacando == 0) || (Rotacao == 180 && Cacando == 0))
        {
            this.transform.position = new Vector3(RX, transform.position.y, transform.position.z);
        }else
        if ((Rotacao == 90 && Cacando == 0) || (Rotacao == 270 && Cacando == 0))
        {
            this.transform.position = new Vector3(transform.position.x, transform.position.y, RZ);
        }
        
        // The yaw is rewritten from Rotacao every frame, so a heading set in OnCollisionEnter or
        // in the bound check turns the ghost on the next Update.
        transform.eulerAngles = new Vector3(transform.rotation.x, Rotacao, transform.rotation.z);

        
        // Reducing ends the chase. Cacando goes back to 0, so the next frame walks at andarIni,
        // while this frame has already moved at Correr.
        if (this.Reduzir && Cacando == 1)
        {
            //Método criado para resolver um Bug que evita que o ghost se afasta do JG
            this.Reduzir = false;
            Cacando = 0;

            print("Porra");
            // The band is found from the open interval holding z: z = 13.7 lies in (12, 16), so z
            // and RZ both become 14. A z exactly on 0, ±4, ±8 or ±12, or beyond ±16, matches no
            // band and leaves both unchanged.
            if((this.transform.position.z) > 12 && (this.transform.position.z) < 16)
            {
                this.transform.position = new Vector3(transform.position.x, transform.position.y, 14);
                this.RZ = 14f;
            }else
            if ((this.transform.position.z) > 8 && (this.transform.position.z) < 12)
            {
                this.transform.position = new Vector3(transform.position.x, transform.position.y, 10);
                this.RZ = 10f;
            }else
            if ((this.transform.position.z) > 4 && (this.transform.position.z) < 8)
            {
                this.transform.position = new Vector3(transform.position.x, transform.position.y, 6);
                this.RZ = 6f;
            }else
            if ((this.transform.position.z) > 0 && (this.transform.position.z) < 4)
            {
                this.transform.position = new Vector3(transform.position.x, transform.position.y, 2);
                this.RZ = 2f;
            }else
            if ((this.transform.position.z) > -4 && (this.transform.position.z) < 0)
            {
                this.transform.position = new Vector3(transform.position.x, transform.position.y, (-2));
                this.RZ = -2f;
            }else
            if ((this.transform.position.z) > -8 && (this.transform.position.z) < -4)
            {
                this.transform.position = new Vector3(transform.position.x, transform.position.y, (-6));
                this.RZ = -6f;
            }else
            if ((this.transform.position.z) > -12 && (this.transform.position.z) < -8)
            {
                this.transform.position = new Vector3(transform.position.x, transform.position.y, (-10));
                this.RZ = -10f;
            }else
            if ((this.transform.position.z) > -16 && (this.transform.position.z) < -12)
            {
                this.transform.position = new Vector3(transform.position.x, transform.position.y, (-14));
                this.RZ = -14f;
            }

        }

        // For Cacando 2 only RX is updated and the position is left alone. The x pin at the top of
        // the next Update applies RX once Rotacao is 0 or 180.
        if (this.Reduzir && Cacando == 2)
        {
            //Método criado para resolver um Bug que evita que o ghost se afasta do JG
            this.Reduzir = false;
            Cacando = 0;

            print("Porra");
            // The same bands apply to x: x = -9.1 lies in (-12, -8), so RX becomes -10.
            if ((this.transform.position.x) > 12 && (this.transform.position.x) < 16)
            {
                this.RX = 14f;
            }
            else if ((this.transform.position.x) > 8 && (this.transform.position.x) < 12)
            {
                this.RX = 10f;
            }
            else if ((this.transform.position.x) > 4 && (this.transform.position.x) < 8)
            {
                this.RX = 6f;
            }
            else if ((this.transform.position.x) > 0 && (this.transform.position.x) < 4)
            {
                this.RX = 2f;
            }
            else if ((this.transform.position.x) > -4 && (this.transform.position.x) < 0)
            {
                this.RX = -2f;
            }
            else if ((this.transform.position.x) > -8 && (this.transform.position.x) < -4)
            {
                this.RX = -6f;
            }
            else if ((this.transform.position.x) > -12 && (this.transform.position.x) < -8)
            {
                this.RX = -10f;
            }
            else if ((this.transform.position.x) > -16 && (this.transform.position.x) < -12)
            {
                this.RX = -14f;
            }

        }
        

        // Past ±15 on either axis the ghost turns back in along that axis and steps 2 units inside,
        // whatever its heading, so it is not outside the bound next frame.
        if (transform.position.x >= 15 || transform.position.x <= -15 || transform.position.z >= 15 || transform.position.z <= -15)
        {
            print("Passou");
            // z is tested before x. At a corner past both bounds, only the z turn happens this
            // frame, and the x side is handled on a later frame if the ghost is still outside.
            if (transform.position.z >= 15)
            {
                Rotacao = 180;
                if (transform.position.z > 0)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 2);
                }
            }
            else if (transform.position.x >= 15)
            {
                Rotacao = 270;
                if (transform.position.x > 0)
                {
                    transform.position = new Vector3(transform.position.x - 2, transform.position.y, transform.position.z);
                }

            }
            else if (transform.position.z <= -15)
            {
                Rotacao = 0;
                if (transform.position.z < 0)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 2);
                }
            }
            else if (transform.position.x <= -15)
            {
                Rotacao = 90;
                if (transform.position.x < 0)
                {
                    transform.position = new Vector3(transform.position.x + 2, transform.position.y, transform.position.z);
                }
            }
        }
    }

    /// <summary>
    /// Unity calls this on physical contact. It only changes fields, and Update applies them on the
    /// following frames.
    /// </summary>
    void OnCollisionEnter(Collision Colisao)
    {
        if(Colisao.transform.tag == "Redutor")
        {
            // Only a Redutor whose name equals this ghost's serial-suffixed name counts.
            // Destroying it means it can raise Reduzir just once.
            if(Colisao.transform.name == this.transform.name)
            {
                this.Reduzir = true;
                Destroy(Colisao.gameObject);
            }

        }

       
        //Método que faz o Ghost Trocar de direção em caso de colisão

        //IMPORTANTE O MÉTODO APENAS FUNCIONA QUANDO O GHOST NÃO ESTÁ EM MODO DE PERSEGUIÇÃO
        if (Colisao.transform.tag == "Rotacionador" && Cacando == 0)
        {
            // The rotator's centre becomes the lane, so the pin in Update keeps the ghost aligned
            // with it after the turn.
            RX = Colisao.transform.position.x;
            RZ = Colisao.transform.position.z;

            // The draw picks the heading: 1–24 gives 0, 25–49 gives 90, 50–74 gives 180 and 75–99
            // gives 270. Heading 0 has 24 values against 25 for each of the others.
            this.RotaAlea = Random.Range(1, 100);

            // A corner reverses the heading without snapping the position. A Rotacao that is not a
            // right angle stays unchanged.
            if (Colisao.transform.name == "Canto")
            {
                if (Rotacao == 0)
                {
                    Rotacao = 180;
                }
                else if (Rotacao == 90)
                {
                    Rotacao = 270;
                }
                else if (Rotacao == 180)
                {
                    Rotacao = 0;
                }
                else if (Rotacao == 270)
                {
                    Rotacao = 90;
                }
            }
            else
            {

                if (RotaAlea >= 1 && RotaAlea < 25)

                {

                    // Snapping onto the rotator centre makes the new heading start exactly on the
                    // lane.
                    transform.position = new Vector3(Colisao.transform.position.x, transform.position.y, Colisao.transform.position.z);

                    // A rotator named for a heading forbids that heading. A redraw from 25 to 99
                    // then picks one of the other three, each with 25 values.
                    if (Colisao.transform.name != "Rotacionadores0G")
                    {
                        Rotacao = 0;
                        this.RotacaoAtual = Rotacao;
                    }
                    else
                    {
                        this.RotaAlea = Random.Range(25, 100);

                        if (this.RotaAlea >= 25 && RotaAlea < 50)
                        {
                            Rotacao = 90;
                            this.RotacaoAtual = Rotacao;
                        }else
                        {
                            if (this.RotaAlea >= 50 && RotaAlea < 75)
                            {
                                Rotacao = 180;
                                this.RotacaoAtual = Rotacao;
                            }
                            else
                                if (this.RotaAlea >= 75)
                            {
                                Rotacao = 270;
                                this.RotacaoAtual = Rotacao;
                            }

                        }

                    }
                }
                else if (this.RotaAlea >= 25 && RotaAlea < 50)
                {
                    transform.position = new Vector3(Colisao.transform.position.x, transform.position.y, Colisao.transform.position.z);
                    // For example, RotaAlea 30 at Rotacionadores90G triggers a redraw, and a
                    // redraw of 80 gives 270.
                    if (Colisao.transform.name != "Rotacionadores90G")
                    {
                        Rotacao = 90;
                        this.RotacaoAtual = Rotacao;
                    }
                    else
                    {
                        this.RotaAlea = Random.Range(25, 100);


                        if (this.RotaAlea >= 25 && RotaAlea < 50)
                        {
                            Rotacao = 0;
                            this.RotacaoAtual = Rotacao;
                        }
                        else
                        {
                            if (this.RotaAlea >= 50 && RotaAlea < 75)
                            {
                                Rotacao = 180;
                                this.RotacaoAtual = Rotacao;
                            }
                            else
                                if (this.RotaAlea >= 75)
                            {
                                Rotacao = 270;
                                this.RotacaoAtual = Rotacao;
                            }
                        }
                    }
                }

                else if (this.RotaAlea >= 50 && RotaAlea < 75)
                {
                    transform.position = new Vector3(Colisao.transform.position.x, transform.position.y, Colisao.transform.position.z);
                    if (Colisao.transform.name != "Rotacionadores180G")
                    {
                        Rotacao = 180;
                        this.RotacaoAtual = Rotacao;
                    }
                    else
                    {
                        // Same pattern as the branches above; here a redraw of 50–74 maps to 0
                        // instead of 180.
                        this.RotaAlea = Random.Range(25, 100);

                        if (this.RotaAlea >= 25 && RotaAlea < 50)
                        {
                            Rotacao = 90;
                            this.RotacaoAtual = Rotacao;
                        }
                        else
                        {
                            if (this.RotaAlea >= 50 && RotaAlea < 75)
                            {
                                Rotacao = 0;
                                this.RotacaoAtual = Rotacao;
                            }
                            else
                                if (this.RotaAlea >= 75)
                            {
                                Rotacao = 270;
                                this.RotacaoAtual = Rotacao;
                            }
                        }
                    }
                }
                else if (this.RotaAlea >= 75)
                {
                    transform.position = new Vector3(Colisao.transform.position.x, transform.position.y, Colisao.transform.position.z);

                    if (Colisao.transform.name != "Rotacionadores270G")
                    {
                        Rotacao = 270;
                        this.RotacaoAtual = Rotacao;
                    }
                    else
                    {
                        // Same pattern; here a redraw of 75 or more maps to 0 instead of 270.
                        this.RotaAlea = Random.Range(25, 100);

                        if (this.RotaAlea >= 25 && RotaAlea < 50)
                        {
                            Rotacao = 90;
                            this.RotacaoAtual = Rotacao;
                        }
                        else
                        {
                            if (this.RotaAlea >= 50 && RotaAlea < 75)
                            {
                                Rotacao = 180;
                                this.RotacaoAtual = Rotacao;
                            }
                            else
                                if (this.RotaAlea >= 75)
                            {
                                Rotacao = 0;
                                this.RotacaoAtual = Rotacao;
                            }

                        }
                    }
                }
            }
        }

    }
}
