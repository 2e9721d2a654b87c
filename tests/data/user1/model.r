#$Model definition
#$ V, Cl
#$
bolus<-function()
{
  form1<-quote(dose/V*exp(-Cl/V*t))
  return(list(form1,Inf))
}
